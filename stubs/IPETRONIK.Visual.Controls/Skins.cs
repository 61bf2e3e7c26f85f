// Stands in for IPETRONIK's skin assemblies (the skins IPETRONIK2, IPETRONIKLightBlue, IPETRONIKBlack, IPETRONIKDarkBlue,
// IPETRONIKGrey, IPETRONIKBright): the types whose assemblies the dialog registers; they carry nothing else.
namespace DevExpress.UserSkins
{
    public class IPETRONIK2
    {
    }

    public class IPETRONIKLightBlue
    {
    }

    public class IPETRONIKBlack
    {
    }

    public class IPETRONIKDarkBlue
    {
    }

    public class IPETRONIKGrey
    {
    }

    public class IPETRONIKBright
    {
    }
}
