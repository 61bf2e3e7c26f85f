using System.Windows;

namespace AgLinkMessageConverters {
    internal abstract partial class MessageConverters {

        /// <summary>
        /// Copies the sixteen native entries into Conn in a fixed order. Index i must name the same
        /// field as in FromS7Project, or slots swap on a round trip.
        /// </summary>
        public static AglLinkApi.S7Project ToS7Project(AglLinkApi.ConnectionInfo connection) {
            AglLinkApi.S7Project project = new AglLinkApi.S7Project();

            // Conn is assumed to hold at least sixteen elements after the constructor runs.
            project.Conn[0] = ToS7Endpoint(connection.N3SrAYq4qJ);
            project.Conn[1] = ToS7Endpoint(connection.TDPrN2C0TK);
            project.Conn[2] = ToS7Endpoint(connection.c3MrTjADXv);
            project.Conn[3] = ToS7Endpoint(connection.qvYrZ86LDu);
            project.Conn[4] = ToS7Endpoint(connection.pYOrevkbhG);
            project.Conn[5] = ToS7Endpoint(connection.hilrscwa1D);
            project.Conn[6] = ToS7Endpoint(connection.sEPrlW91hR);
            project.Conn[7] = ToS7Endpoint(connection.fy5rdVRCVg);
            project.Conn[8] = ToS7Endpoint(connection.WJLrpuxlQE);
            project.Conn[9] = ToS7Endpoint(connection.xNDr5Ydvlf);
            project.Conn[10] = ToS7Endpoint(connection.kkHrQnqfnw);
            project.Conn[11] = ToS7Endpoint(connection.gDvrqPgPQr);
            project.Conn[12] = ToS7Endpoint(connection.GyArkY04gv);
            project.Conn[13] = ToS7Endpoint(connection.oSXr3iCK9X);
            project.Conn[14] = ToS7Endpoint(connection.eVirJiBsPG);
            project.Conn[15] = ToS7Endpoint(connection.nOErgC4UMT);

            return project;
        }

        /// <summary>
        /// Reverse of ToS7Project. The source must be an S7Project whose Conn has at least sixteen
        /// elements.
        /// </summary>
        public static AglLinkApi.ConnectionInfo FromS7Project(object source) {
            AglLinkApi.S7Project project = (AglLinkApi.S7Project)source;
            // Starts from the zero value, so any field not assigned below stays zero.
            AglLinkApi.ConnectionInfo connection = default(AglLinkApi.ConnectionInfo);

            connection.N3SrAYq4qJ = FromS7Endpoint(project.Conn[0]);
            connection.TDPrN2C0TK = FromS7Endpoint(project.Conn[1]);
            connection.c3MrTjADXv = FromS7Endpoint(project.Conn[2]);
            connection.qvYrZ86LDu = FromS7Endpoint(project.Conn[3]);
            connection.pYOrevkbhG = FromS7Endpoint(project.Conn[4]);
            connection.hilrscwa1D = FromS7Endpoint(project.Conn[5]);
            connection.sEPrlW91hR = FromS7Endpoint(project.Conn[6]);
            connection.fy5rdVRCVg = FromS7Endpoint(project.Conn[7]);
            connection.WJLrpuxlQE = FromS7Endpoint(project.Conn[8]);
            connection.xNDr5Ydvlf = FromS7Endpoint(project.Conn[9]);
            connection.kkHrQnqfnw = FromS7Endpoint(project.Conn[10]);
            connection.gDvrqPgPQr = FromS7Endpoint(project.Conn[11]);
            connection.GyArkY04gv = FromS7Endpoint(project.Conn[12]);
            connection.oSXr3iCK9X = FromS7Endpoint(project.Conn[13]);
            connection.eVirJiBsPG = FromS7Endpoint(project.Conn[14]);
            connection.nOErgC4UMT = FromS7Endpoint(project.Conn[15]);

            return connection;
        }

        public static AglLinkApi.S7Project1 ToS7Endpoint(AglLinkApi.NativePlcEntry entry) {
            AglLinkApi.S7Project1 endpoint = new AglLinkApi.S7Project1();

            endpoint.LocRackNr = entry.kAOrCuBBtQ;
            endpoint.LocResource = entry.S6br0A7rKA;
            endpoint.LocSlotNr = entry.tc1rbIrHvK;
            // The byte is cast to PLC_Class unchecked, so a value with no named member comes
            // through as an undefined enum value.
            endpoint.PLCClass = (AglLinkApi.PLC_Class)entry.dA2r8lLnfX;
            endpoint.PlcNr = entry.SYpraxTsFD;
            endpoint.RemRackNr = entry.r66rGpxN6l;
            endpoint.RemResource = entry.UsDrid7u6Q;
            endpoint.RemSlotNr = entry.AYTrwKv5Lr;

            return endpoint;
        }

        public static AglLinkApi.NativePlcEntry FromS7Endpoint(object source) {
            // A null source or one of another type throws here or on the next read.
            AglLinkApi.S7Project1 endpoint = (AglLinkApi.S7Project1)source;
            AglLinkApi.NativePlcEntry entry = default(AglLinkApi.NativePlcEntry);

            entry.kAOrCuBBtQ = endpoint.LocRackNr;
            entry.S6br0A7rKA = endpoint.LocResource;
            entry.tc1rbIrHvK = endpoint.LocSlotNr;
            // An enum value above 255 loses its high bits in this byte cast.
            entry.dA2r8lLnfX = (byte)endpoint.PLCClass;
            entry.SYpraxTsFD = endpoint.PlcNr;
            entry.r66rGpxN6l = endpoint.RemRackNr;
            entry.UsDrid7u6Q = endpoint.RemResource;
            entry.AYTrwKv5Lr = endpoint.RemSlotNr;
            // The three scalar fields and the two arrays are never read from the endpoint, so
            // converting there and back always resets them to zero. The arrays are always new,
            // with two bytes and four uints.
            entry.nNQrWo96kT = 0;
            entry.HfDrHKua37 = 0;
            entry.cLYrD7hOdn = 0;
            entry.paWrEBhFoJ = new byte[2];
            entry.Nh8rFGx1XF = new uint[4];

            return entry;
        }

        /// <summary>
        /// Fills Route[0..15] from the station's sixteen fields. This order must mirror
        /// FromS7Route.
        /// </summary>
        public static AglLinkApi.S7Route ToS7Route(AglLinkApi.StationInfo station) {
            AglLinkApi.S7Route route = new AglLinkApi.S7Route();

            route.Route[0] = ToS7Route(station.Hl9rxLIXre);
            route.Route[1] = ToS7Route(station.JdsrubGkda);
            route.Route[2] = ToS7Route(station.UkwrtgcWyn);
            route.Route[3] = ToS7Route(station.YuVr1BkLvE);
            route.Route[4] = ToS7Route(station.KDVrRosYJ6);
            route.Route[5] = ToS7Route(station.uQVryDrMIT);
            route.Route[6] = ToS7Route(station.Ti5rvfNe0o);
            route.Route[7] = ToS7Route(station.z7RrBnJSpi);
            route.Route[8] = ToS7Route(station.Qc0rnou43i);
            route.Route[9] = ToS7Route(station.RZarUWxM0V);
            route.Route[10] = ToS7Route(station.ImAroQwBT6);
            route.Route[11] = ToS7Route(station.opqrVyZUrA);
            route.Route[12] = ToS7Route(station.pe2rcafhAj);
            route.Route[13] = ToS7Route(station.t9irhDnJ3M);
            route.Route[14] = ToS7Route(station.h9DrYg6MZg);
            route.Route[15] = ToS7Route(station.kOSr4kJhTX);

            return route;
        }

        /// <summary>
        /// Reverse of ToS7Route. Each element goes through FromS7Route2 rather than the ToS7Route
        /// overload.
        /// </summary>
        public static AglLinkApi.StationInfo FromS7Route(object source) {
            AglLinkApi.S7Route route = (AglLinkApi.S7Route)source;
            // Fields not set below keep their zero value.
            AglLinkApi.StationInfo station = default(AglLinkApi.StationInfo);

            station.Hl9rxLIXre = FromS7Route2(route.Route[0]);
            station.JdsrubGkda = FromS7Route2(route.Route[1]);
            station.UkwrtgcWyn = FromS7Route2(route.Route[2]);
            station.YuVr1BkLvE = FromS7Route2(route.Route[3]);
            station.KDVrRosYJ6 = FromS7Route2(route.Route[4]);
            station.uQVryDrMIT = FromS7Route2(route.Route[5]);
            station.Ti5rvfNe0o = FromS7Route2(route.Route[6]);
            station.z7RrBnJSpi = FromS7Route2(route.Route[7]);
            station.Qc0rnou43i = FromS7Route2(route.Route[8]);
            station.RZarUWxM0V = FromS7Route2(route.Route[9]);
            station.ImAroQwBT6 = FromS7Route2(route.Route[10]);
            station.opqrVyZUrA = FromS7Route2(route.Route[11]);
            station.pe2rcafhAj = FromS7Route2(route.Route[12]);
            station.t9irhDnJ3M = FromS7Route2(route.Route[13]);
            station.h9DrYg6MZg = FromS7Route2(route.Route[14]);
            station.kOSr4kJhTX = FromS7Route2(route.Route[15]);

            return station;
        }
    }
}
