/*
 * Converts between structures that hold sixteen numbered fields (Conn1 to Conn16, Route1 to
 * Route16) and objects that hold the same data in indexed arrays, in both directions. Numbered
 * field N always maps to array index N-1. Project conversion hands each slot to the endpoint
 * converters, which copy the local and remote rack, slot and resource, the PLC class and the PLC
 * number one field at a time. Route conversion maps its sixteen slots the same way through
 * per-route converters. The methods are static and keep no state between calls.
 */
using System.Windows;

namespace AgLinkMessageConverters {
    internal abstract partial class MessageConverters {

        /// <summary>
        /// Relies on the new S7Project exposing a Conn array with at least sixteen slots; a shorter
        /// or absent array makes the assignments below throw.
        /// </summary>
        public static AglLinkApi.S7Project ToS7Project(AglLinkApi.ConnectionInfo connection) {
            AglLinkApi.S7Project project = new AglLinkApi.S7Project();

            project.Conn[0] = ToS7Endpoint(connection.Conn1);
            project.Conn[1] = ToS7Endpoint(connection.Conn2);
            project.Conn[2] = ToS7Endpoint(connection.Conn3);
            project.Conn[3] = ToS7Endpoint(connection.Conn4);
            project.Conn[4] = ToS7Endpoint(connection.Conn5);
            project.Conn[5] = ToS7Endpoint(connection.Conn6);
            project.Conn[6] = ToS7Endpoint(connection.Conn7);
            project.Conn[7] = ToS7Endpoint(connection.Conn8);
            project.Conn[8] = ToS7Endpoint(connection.Conn9);
            project.Conn[9] = ToS7Endpoint(connection.Conn10);
            project.Conn[10] = ToS7Endpoint(connection.Conn11);
            project.Conn[11] = ToS7Endpoint(connection.Conn12);
            project.Conn[12] = ToS7Endpoint(connection.Conn13);
            project.Conn[13] = ToS7Endpoint(connection.Conn14);
            project.Conn[14] = ToS7Endpoint(connection.Conn15);
            project.Conn[15] = ToS7Endpoint(connection.Conn16);

            return project;
        }

        /// <summary>
        /// Takes object and casts it, so any argument that is not an S7Project throws
        /// InvalidCastException before any field is copied.
        /// </summary>
        public static AglLinkApi.ConnectionInfo FromS7Project(object source) {
            AglLinkApi.S7Project project = (AglLinkApi.S7Project)source;
            AglLinkApi.ConnectionInfo connection = default(AglLinkApi.ConnectionInfo);

            connection.Conn1 = FromS7Endpoint(project.Conn[0]);
            connection.Conn2 = FromS7Endpoint(project.Conn[1]);
            connection.Conn3 = FromS7Endpoint(project.Conn[2]);
            connection.Conn4 = FromS7Endpoint(project.Conn[3]);
            connection.Conn5 = FromS7Endpoint(project.Conn[4]);
            connection.Conn6 = FromS7Endpoint(project.Conn[5]);
            connection.Conn7 = FromS7Endpoint(project.Conn[6]);
            connection.Conn8 = FromS7Endpoint(project.Conn[7]);
            connection.Conn9 = FromS7Endpoint(project.Conn[8]);
            connection.Conn10 = FromS7Endpoint(project.Conn[9]);
            connection.Conn11 = FromS7Endpoint(project.Conn[10]);
            connection.Conn12 = FromS7Endpoint(project.Conn[11]);
            connection.Conn13 = FromS7Endpoint(project.Conn[12]);
            connection.Conn14 = FromS7Endpoint(project.Conn[13]);
            connection.Conn15 = FromS7Endpoint(project.Conn[14]);
            connection.Conn16 = FromS7Endpoint(project.Conn[15]);

            return connection;
        }

        /// <summary>
        /// Copies the eight fields one to one. The byte class code is cast straight to the enum, so
        /// a byte with no named PLC_Class member still passes through unchanged.
        /// </summary>
        public static AglLinkApi.S7Project1 ToS7Endpoint(AglLinkApi.NativePlcEntry entry) {
            AglLinkApi.S7Project1 endpoint = new AglLinkApi.S7Project1();

            endpoint.LocRackNr = entry.bLocRackNr;
            endpoint.LocResource = entry.bLocResource;
            endpoint.LocSlotNr = entry.bLocSlotNr;
            endpoint.PLCClass = (AglLinkApi.PLC_Class)entry.bPLCClass;
            endpoint.PlcNr = entry.lPlcNr;
            endpoint.RemRackNr = entry.bRemRackNr;
            endpoint.RemResource = entry.bRemResource;
            endpoint.RemSlotNr = entry.bRemSlotNr;

            return endpoint;
        }

        /// <summary>
        /// The reverse of ToS7Endpoint, with the same cast-from-object rule as FromS7Project.
        /// </summary>
        public static AglLinkApi.NativePlcEntry FromS7Endpoint(object source) {
            AglLinkApi.S7Project1 endpoint = (AglLinkApi.S7Project1)source;
            AglLinkApi.NativePlcEntry entry = default(AglLinkApi.NativePlcEntry);

            entry.bLocRackNr = endpoint.LocRackNr;
            entry.bLocResource = endpoint.LocResource;
            entry.bLocSlotNr = endpoint.LocSlotNr;
            // Narrows the enum back to a byte. In an unchecked context, a value above 255 keeps
            // only its low byte, so 300 would become 44.
            entry.bPLCClass = (byte)endpoint.PLCClass;
            entry.lPlcNr = endpoint.PlcNr;
            entry.bRemRackNr = endpoint.RemRackNr;
            entry.bRemResource = endpoint.RemResource;
            entry.bRemSlotNr = endpoint.RemSlotNr;
            // The padding, ID and reserve fields are always reset to zero rather than taken from
            // the source. An entry converted to S7Project1 and back therefore loses any bID or
            // reserve contents it had.
            entry.bDummy1 = 0;
            entry.bDummy2 = 0;
            entry.bID = 0;
            // Fresh zeroed arrays of two and four elements are made on every call, so converted
            // entries never share reserve buffers.
            entry.bReserve = new byte[2];
            entry.dwReserve = new uint[4];

            return entry;
        }

        /// <summary>
        /// Fills route slot index N-1 from StationInfo.RouteN by calling the ToS7Route overload
        /// that takes a single route value, not by calling itself again.
        /// </summary>
        public static AglLinkApi.S7Route ToS7Route(AglLinkApi.StationInfo station) {
            AglLinkApi.S7Route route = new AglLinkApi.S7Route();

            route.Route[0] = ToS7Route(station.Route1);
            route.Route[1] = ToS7Route(station.Route2);
            route.Route[2] = ToS7Route(station.Route3);
            route.Route[3] = ToS7Route(station.Route4);
            route.Route[4] = ToS7Route(station.Route5);
            route.Route[5] = ToS7Route(station.Route6);
            route.Route[6] = ToS7Route(station.Route7);
            route.Route[7] = ToS7Route(station.Route8);
            route.Route[8] = ToS7Route(station.Route9);
            route.Route[9] = ToS7Route(station.Route10);
            route.Route[10] = ToS7Route(station.Route11);
            route.Route[11] = ToS7Route(station.Route12);
            route.Route[12] = ToS7Route(station.Route13);
            route.Route[13] = ToS7Route(station.Route14);
            route.Route[14] = ToS7Route(station.Route15);
            route.Route[15] = ToS7Route(station.Route16);

            return route;
        }

        /// <summary>
        /// Mirrors ToS7Route. It casts the object argument, so any other type throws
        /// InvalidCastException, and it reads indices 0 to 15 of route.Route. It passes each slot
        /// to FromS7Route2 and stores the result in the matching numbered field.
        /// </summary>
        public static AglLinkApi.StationInfo FromS7Route(object source) {
            AglLinkApi.S7Route route = (AglLinkApi.S7Route)source;
            AglLinkApi.StationInfo station = default(AglLinkApi.StationInfo);

            station.Route1 = FromS7Route2(route.Route[0]);
            station.Route2 = FromS7Route2(route.Route[1]);
            station.Route3 = FromS7Route2(route.Route[2]);
            station.Route4 = FromS7Route2(route.Route[3]);
            station.Route5 = FromS7Route2(route.Route[4]);
            station.Route6 = FromS7Route2(route.Route[5]);
            station.Route7 = FromS7Route2(route.Route[6]);
            station.Route8 = FromS7Route2(route.Route[7]);
            station.Route9 = FromS7Route2(route.Route[8]);
            station.Route10 = FromS7Route2(route.Route[9]);
            station.Route11 = FromS7Route2(route.Route[10]);
            station.Route12 = FromS7Route2(route.Route[11]);
            station.Route13 = FromS7Route2(route.Route[12]);
            station.Route14 = FromS7Route2(route.Route[13]);
            station.Route15 = FromS7Route2(route.Route[14]);
            station.Route16 = FromS7Route2(route.Route[15]);

            return station;
        }
    }
}
