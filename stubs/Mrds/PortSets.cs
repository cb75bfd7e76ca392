// Stand-in for the CCR's PortSet classes of the arities that this project uses (one class an arity).
using System;

namespace Microsoft.Ccr.Core
{
    public class PortSet<T0, T1> : PortSet
    {
        public PortSet() : base(new Type[] { typeof(T0), typeof(T1) }, new Port<T0>(), new Port<T1>()) { }
        public Port<T0> P0 { get { return (Port<T0>)Ports[0]; } }
        public void Post(T0 item) { P0.Post(item); }
        public static implicit operator Port<T0>(PortSet<T0, T1> portSet) { return portSet.P0; }
        public Port<T1> P1 { get { return (Port<T1>)Ports[1]; } }
        public void Post(T1 item) { P1.Post(item); }
        public static implicit operator Port<T1>(PortSet<T0, T1> portSet) { return portSet.P1; }
    }

    public class PortSet<T0, T1, T2> : PortSet
    {
        public PortSet() : base(new Type[] { typeof(T0), typeof(T1), typeof(T2) }, new Port<T0>(), new Port<T1>(), new Port<T2>()) { }
        public Port<T0> P0 { get { return (Port<T0>)Ports[0]; } }
        public void Post(T0 item) { P0.Post(item); }
        public static implicit operator Port<T0>(PortSet<T0, T1, T2> portSet) { return portSet.P0; }
        public Port<T1> P1 { get { return (Port<T1>)Ports[1]; } }
        public void Post(T1 item) { P1.Post(item); }
        public static implicit operator Port<T1>(PortSet<T0, T1, T2> portSet) { return portSet.P1; }
        public Port<T2> P2 { get { return (Port<T2>)Ports[2]; } }
        public void Post(T2 item) { P2.Post(item); }
        public static implicit operator Port<T2>(PortSet<T0, T1, T2> portSet) { return portSet.P2; }
    }

    public class PortSet<T0, T1, T2, T3, T4> : PortSet
    {
        public PortSet() : base(new Type[] { typeof(T0), typeof(T1), typeof(T2), typeof(T3), typeof(T4) }, new Port<T0>(), new Port<T1>(), new Port<T2>(), new Port<T3>(), new Port<T4>()) { }
        public Port<T0> P0 { get { return (Port<T0>)Ports[0]; } }
        public void Post(T0 item) { P0.Post(item); }
        public static implicit operator Port<T0>(PortSet<T0, T1, T2, T3, T4> portSet) { return portSet.P0; }
        public Port<T1> P1 { get { return (Port<T1>)Ports[1]; } }
        public void Post(T1 item) { P1.Post(item); }
        public static implicit operator Port<T1>(PortSet<T0, T1, T2, T3, T4> portSet) { return portSet.P1; }
        public Port<T2> P2 { get { return (Port<T2>)Ports[2]; } }
        public void Post(T2 item) { P2.Post(item); }
        public static implicit operator Port<T2>(PortSet<T0, T1, T2, T3, T4> portSet) { return portSet.P2; }
        public Port<T3> P3 { get { return (Port<T3>)Ports[3]; } }
        public void Post(T3 item) { P3.Post(item); }
        public static implicit operator Port<T3>(PortSet<T0, T1, T2, T3, T4> portSet) { return portSet.P3; }
        public Port<T4> P4 { get { return (Port<T4>)Ports[4]; } }
        public void Post(T4 item) { P4.Post(item); }
        public static implicit operator Port<T4>(PortSet<T0, T1, T2, T3, T4> portSet) { return portSet.P4; }
    }

    public class PortSet<T0, T1, T2, T3, T4, T5, T6> : PortSet
    {
        public PortSet() : base(new Type[] { typeof(T0), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5), typeof(T6) }, new Port<T0>(), new Port<T1>(), new Port<T2>(), new Port<T3>(), new Port<T4>(), new Port<T5>(), new Port<T6>()) { }
        public Port<T0> P0 { get { return (Port<T0>)Ports[0]; } }
        public void Post(T0 item) { P0.Post(item); }
        public static implicit operator Port<T0>(PortSet<T0, T1, T2, T3, T4, T5, T6> portSet) { return portSet.P0; }
        public Port<T1> P1 { get { return (Port<T1>)Ports[1]; } }
        public void Post(T1 item) { P1.Post(item); }
        public static implicit operator Port<T1>(PortSet<T0, T1, T2, T3, T4, T5, T6> portSet) { return portSet.P1; }
        public Port<T2> P2 { get { return (Port<T2>)Ports[2]; } }
        public void Post(T2 item) { P2.Post(item); }
        public static implicit operator Port<T2>(PortSet<T0, T1, T2, T3, T4, T5, T6> portSet) { return portSet.P2; }
        public Port<T3> P3 { get { return (Port<T3>)Ports[3]; } }
        public void Post(T3 item) { P3.Post(item); }
        public static implicit operator Port<T3>(PortSet<T0, T1, T2, T3, T4, T5, T6> portSet) { return portSet.P3; }
        public Port<T4> P4 { get { return (Port<T4>)Ports[4]; } }
        public void Post(T4 item) { P4.Post(item); }
        public static implicit operator Port<T4>(PortSet<T0, T1, T2, T3, T4, T5, T6> portSet) { return portSet.P4; }
        public Port<T5> P5 { get { return (Port<T5>)Ports[5]; } }
        public void Post(T5 item) { P5.Post(item); }
        public static implicit operator Port<T5>(PortSet<T0, T1, T2, T3, T4, T5, T6> portSet) { return portSet.P5; }
        public Port<T6> P6 { get { return (Port<T6>)Ports[6]; } }
        public void Post(T6 item) { P6.Post(item); }
        public static implicit operator Port<T6>(PortSet<T0, T1, T2, T3, T4, T5, T6> portSet) { return portSet.P6; }
    }

    public class PortSet<T0, T1, T2, T3, T4, T5, T6, T7> : PortSet
    {
        public PortSet() : base(new Type[] { typeof(T0), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5), typeof(T6), typeof(T7) }, new Port<T0>(), new Port<T1>(), new Port<T2>(), new Port<T3>(), new Port<T4>(), new Port<T5>(), new Port<T6>(), new Port<T7>()) { }
        public Port<T0> P0 { get { return (Port<T0>)Ports[0]; } }
        public void Post(T0 item) { P0.Post(item); }
        public static implicit operator Port<T0>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7> portSet) { return portSet.P0; }
        public Port<T1> P1 { get { return (Port<T1>)Ports[1]; } }
        public void Post(T1 item) { P1.Post(item); }
        public static implicit operator Port<T1>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7> portSet) { return portSet.P1; }
        public Port<T2> P2 { get { return (Port<T2>)Ports[2]; } }
        public void Post(T2 item) { P2.Post(item); }
        public static implicit operator Port<T2>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7> portSet) { return portSet.P2; }
        public Port<T3> P3 { get { return (Port<T3>)Ports[3]; } }
        public void Post(T3 item) { P3.Post(item); }
        public static implicit operator Port<T3>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7> portSet) { return portSet.P3; }
        public Port<T4> P4 { get { return (Port<T4>)Ports[4]; } }
        public void Post(T4 item) { P4.Post(item); }
        public static implicit operator Port<T4>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7> portSet) { return portSet.P4; }
        public Port<T5> P5 { get { return (Port<T5>)Ports[5]; } }
        public void Post(T5 item) { P5.Post(item); }
        public static implicit operator Port<T5>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7> portSet) { return portSet.P5; }
        public Port<T6> P6 { get { return (Port<T6>)Ports[6]; } }
        public void Post(T6 item) { P6.Post(item); }
        public static implicit operator Port<T6>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7> portSet) { return portSet.P6; }
        public Port<T7> P7 { get { return (Port<T7>)Ports[7]; } }
        public void Post(T7 item) { P7.Post(item); }
        public static implicit operator Port<T7>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7> portSet) { return portSet.P7; }
    }

    public class PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8> : PortSet
    {
        public PortSet() : base(new Type[] { typeof(T0), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5), typeof(T6), typeof(T7), typeof(T8) }, new Port<T0>(), new Port<T1>(), new Port<T2>(), new Port<T3>(), new Port<T4>(), new Port<T5>(), new Port<T6>(), new Port<T7>(), new Port<T8>()) { }
        public Port<T0> P0 { get { return (Port<T0>)Ports[0]; } }
        public void Post(T0 item) { P0.Post(item); }
        public static implicit operator Port<T0>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8> portSet) { return portSet.P0; }
        public Port<T1> P1 { get { return (Port<T1>)Ports[1]; } }
        public void Post(T1 item) { P1.Post(item); }
        public static implicit operator Port<T1>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8> portSet) { return portSet.P1; }
        public Port<T2> P2 { get { return (Port<T2>)Ports[2]; } }
        public void Post(T2 item) { P2.Post(item); }
        public static implicit operator Port<T2>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8> portSet) { return portSet.P2; }
        public Port<T3> P3 { get { return (Port<T3>)Ports[3]; } }
        public void Post(T3 item) { P3.Post(item); }
        public static implicit operator Port<T3>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8> portSet) { return portSet.P3; }
        public Port<T4> P4 { get { return (Port<T4>)Ports[4]; } }
        public void Post(T4 item) { P4.Post(item); }
        public static implicit operator Port<T4>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8> portSet) { return portSet.P4; }
        public Port<T5> P5 { get { return (Port<T5>)Ports[5]; } }
        public void Post(T5 item) { P5.Post(item); }
        public static implicit operator Port<T5>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8> portSet) { return portSet.P5; }
        public Port<T6> P6 { get { return (Port<T6>)Ports[6]; } }
        public void Post(T6 item) { P6.Post(item); }
        public static implicit operator Port<T6>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8> portSet) { return portSet.P6; }
        public Port<T7> P7 { get { return (Port<T7>)Ports[7]; } }
        public void Post(T7 item) { P7.Post(item); }
        public static implicit operator Port<T7>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8> portSet) { return portSet.P7; }
        public Port<T8> P8 { get { return (Port<T8>)Ports[8]; } }
        public void Post(T8 item) { P8.Post(item); }
        public static implicit operator Port<T8>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8> portSet) { return portSet.P8; }
    }

    public class PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> : PortSet
    {
        public PortSet() : base(new Type[] { typeof(T0), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5), typeof(T6), typeof(T7), typeof(T8), typeof(T9), typeof(T10), typeof(T11), typeof(T12), typeof(T13), typeof(T14), typeof(T15), typeof(T16), typeof(T17) }, new Port<T0>(), new Port<T1>(), new Port<T2>(), new Port<T3>(), new Port<T4>(), new Port<T5>(), new Port<T6>(), new Port<T7>(), new Port<T8>(), new Port<T9>(), new Port<T10>(), new Port<T11>(), new Port<T12>(), new Port<T13>(), new Port<T14>(), new Port<T15>(), new Port<T16>(), new Port<T17>()) { }
        public Port<T0> P0 { get { return (Port<T0>)Ports[0]; } }
        public void Post(T0 item) { P0.Post(item); }
        public static implicit operator Port<T0>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P0; }
        public Port<T1> P1 { get { return (Port<T1>)Ports[1]; } }
        public void Post(T1 item) { P1.Post(item); }
        public static implicit operator Port<T1>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P1; }
        public Port<T2> P2 { get { return (Port<T2>)Ports[2]; } }
        public void Post(T2 item) { P2.Post(item); }
        public static implicit operator Port<T2>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P2; }
        public Port<T3> P3 { get { return (Port<T3>)Ports[3]; } }
        public void Post(T3 item) { P3.Post(item); }
        public static implicit operator Port<T3>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P3; }
        public Port<T4> P4 { get { return (Port<T4>)Ports[4]; } }
        public void Post(T4 item) { P4.Post(item); }
        public static implicit operator Port<T4>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P4; }
        public Port<T5> P5 { get { return (Port<T5>)Ports[5]; } }
        public void Post(T5 item) { P5.Post(item); }
        public static implicit operator Port<T5>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P5; }
        public Port<T6> P6 { get { return (Port<T6>)Ports[6]; } }
        public void Post(T6 item) { P6.Post(item); }
        public static implicit operator Port<T6>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P6; }
        public Port<T7> P7 { get { return (Port<T7>)Ports[7]; } }
        public void Post(T7 item) { P7.Post(item); }
        public static implicit operator Port<T7>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P7; }
        public Port<T8> P8 { get { return (Port<T8>)Ports[8]; } }
        public void Post(T8 item) { P8.Post(item); }
        public static implicit operator Port<T8>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P8; }
        public Port<T9> P9 { get { return (Port<T9>)Ports[9]; } }
        public void Post(T9 item) { P9.Post(item); }
        public static implicit operator Port<T9>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P9; }
        public Port<T10> P10 { get { return (Port<T10>)Ports[10]; } }
        public void Post(T10 item) { P10.Post(item); }
        public static implicit operator Port<T10>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P10; }
        public Port<T11> P11 { get { return (Port<T11>)Ports[11]; } }
        public void Post(T11 item) { P11.Post(item); }
        public static implicit operator Port<T11>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P11; }
        public Port<T12> P12 { get { return (Port<T12>)Ports[12]; } }
        public void Post(T12 item) { P12.Post(item); }
        public static implicit operator Port<T12>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P12; }
        public Port<T13> P13 { get { return (Port<T13>)Ports[13]; } }
        public void Post(T13 item) { P13.Post(item); }
        public static implicit operator Port<T13>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P13; }
        public Port<T14> P14 { get { return (Port<T14>)Ports[14]; } }
        public void Post(T14 item) { P14.Post(item); }
        public static implicit operator Port<T14>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P14; }
        public Port<T15> P15 { get { return (Port<T15>)Ports[15]; } }
        public void Post(T15 item) { P15.Post(item); }
        public static implicit operator Port<T15>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P15; }
        public Port<T16> P16 { get { return (Port<T16>)Ports[16]; } }
        public void Post(T16 item) { P16.Post(item); }
        public static implicit operator Port<T16>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P16; }
        public Port<T17> P17 { get { return (Port<T17>)Ports[17]; } }
        public void Post(T17 item) { P17.Post(item); }
        public static implicit operator Port<T17>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17> portSet) { return portSet.P17; }
    }

    public class PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> : PortSet
    {
        public PortSet() : base(new Type[] { typeof(T0), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5), typeof(T6), typeof(T7), typeof(T8), typeof(T9), typeof(T10), typeof(T11), typeof(T12), typeof(T13), typeof(T14), typeof(T15), typeof(T16), typeof(T17), typeof(T18), typeof(T19) }, new Port<T0>(), new Port<T1>(), new Port<T2>(), new Port<T3>(), new Port<T4>(), new Port<T5>(), new Port<T6>(), new Port<T7>(), new Port<T8>(), new Port<T9>(), new Port<T10>(), new Port<T11>(), new Port<T12>(), new Port<T13>(), new Port<T14>(), new Port<T15>(), new Port<T16>(), new Port<T17>(), new Port<T18>(), new Port<T19>()) { }
        public Port<T0> P0 { get { return (Port<T0>)Ports[0]; } }
        public void Post(T0 item) { P0.Post(item); }
        public static implicit operator Port<T0>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P0; }
        public Port<T1> P1 { get { return (Port<T1>)Ports[1]; } }
        public void Post(T1 item) { P1.Post(item); }
        public static implicit operator Port<T1>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P1; }
        public Port<T2> P2 { get { return (Port<T2>)Ports[2]; } }
        public void Post(T2 item) { P2.Post(item); }
        public static implicit operator Port<T2>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P2; }
        public Port<T3> P3 { get { return (Port<T3>)Ports[3]; } }
        public void Post(T3 item) { P3.Post(item); }
        public static implicit operator Port<T3>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P3; }
        public Port<T4> P4 { get { return (Port<T4>)Ports[4]; } }
        public void Post(T4 item) { P4.Post(item); }
        public static implicit operator Port<T4>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P4; }
        public Port<T5> P5 { get { return (Port<T5>)Ports[5]; } }
        public void Post(T5 item) { P5.Post(item); }
        public static implicit operator Port<T5>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P5; }
        public Port<T6> P6 { get { return (Port<T6>)Ports[6]; } }
        public void Post(T6 item) { P6.Post(item); }
        public static implicit operator Port<T6>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P6; }
        public Port<T7> P7 { get { return (Port<T7>)Ports[7]; } }
        public void Post(T7 item) { P7.Post(item); }
        public static implicit operator Port<T7>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P7; }
        public Port<T8> P8 { get { return (Port<T8>)Ports[8]; } }
        public void Post(T8 item) { P8.Post(item); }
        public static implicit operator Port<T8>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P8; }
        public Port<T9> P9 { get { return (Port<T9>)Ports[9]; } }
        public void Post(T9 item) { P9.Post(item); }
        public static implicit operator Port<T9>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P9; }
        public Port<T10> P10 { get { return (Port<T10>)Ports[10]; } }
        public void Post(T10 item) { P10.Post(item); }
        public static implicit operator Port<T10>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P10; }
        public Port<T11> P11 { get { return (Port<T11>)Ports[11]; } }
        public void Post(T11 item) { P11.Post(item); }
        public static implicit operator Port<T11>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P11; }
        public Port<T12> P12 { get { return (Port<T12>)Ports[12]; } }
        public void Post(T12 item) { P12.Post(item); }
        public static implicit operator Port<T12>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P12; }
        public Port<T13> P13 { get { return (Port<T13>)Ports[13]; } }
        public void Post(T13 item) { P13.Post(item); }
        public static implicit operator Port<T13>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P13; }
        public Port<T14> P14 { get { return (Port<T14>)Ports[14]; } }
        public void Post(T14 item) { P14.Post(item); }
        public static implicit operator Port<T14>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P14; }
        public Port<T15> P15 { get { return (Port<T15>)Ports[15]; } }
        public void Post(T15 item) { P15.Post(item); }
        public static implicit operator Port<T15>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P15; }
        public Port<T16> P16 { get { return (Port<T16>)Ports[16]; } }
        public void Post(T16 item) { P16.Post(item); }
        public static implicit operator Port<T16>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P16; }
        public Port<T17> P17 { get { return (Port<T17>)Ports[17]; } }
        public void Post(T17 item) { P17.Post(item); }
        public static implicit operator Port<T17>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P17; }
        public Port<T18> P18 { get { return (Port<T18>)Ports[18]; } }
        public void Post(T18 item) { P18.Post(item); }
        public static implicit operator Port<T18>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P18; }
        public Port<T19> P19 { get { return (Port<T19>)Ports[19]; } }
        public void Post(T19 item) { P19.Post(item); }
        public static implicit operator Port<T19>(PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, T17, T18, T19> portSet) { return portSet.P19; }
    }
}
