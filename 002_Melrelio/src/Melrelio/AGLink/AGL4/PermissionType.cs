/*
 * Sequential, not bit flags: read (1) combined with write (2) gives 3, which is execute.
 */
namespace Melrelio.AGLink.AGL4
{
  public enum PermissionType
  {
    PermissionType_unknown = -1,
    PermissionType_none,
    PermissionType_read,
    PermissionType_write,
    PermissionType_execute,
    PermissionType_read_write,
    PermissionType_read_execute,
    PermissionType_write_execute,
    PermissionType_read_write_execute,
  }
}
