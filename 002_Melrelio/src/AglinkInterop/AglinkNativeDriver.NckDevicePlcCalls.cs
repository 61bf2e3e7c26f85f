using System;


namespace AglinkInterop
{
	internal partial class AglinkNativeDriver : idp0aHJZc6NHlfa54vdM.IAglinkDriver
	{
		/// <summary>
		/// Every member of this class forwards its arguments unchanged to the matching private call
		/// and returns that call's result as it is. Nothing is checked or converted on the way,
		/// except the bool in OYBXBajnhwr. A null array, a zero IntPtr or a negative count
		/// therefore reaches the callee exactly as the caller passed it. Any status code comes back
		/// without being turned into an exception, so callers must inspect the returned int
		/// themselves.
		/// </summary>
		public int ludJzarapJZ(byte[] e, IntPtr l, byte[] m, int n)
		{
			return VYiJZ0oaTra(e, l, m, n);
		}
		/// <summary>
		/// The two ref IntPtr parameters are handed over by reference. Whatever the callee writes
		/// into them is visible to the caller after the call returns, and the values the caller
		/// passed in are also visible to the callee.
		/// </summary>
		public int vYTJzDJNFkr(byte[] e, ref IntPtr l, ref IntPtr m)
		{
			return KFbJZkFIW1w(e, ref l, ref m);
		}
		public int UJhJzA73BNX(byte[] e, IntPtr l, byte[] m, int n)
		{
			return LoMJZz2KNIP(e, l, m, n);
		}
		public int j76JzWn4Rne(byte[] e, ref IntPtr l, ref IntPtr m)
		{
			return RtHJFBIGQmG(e, ref l, ref m);
		}
		public int XYQJziOmP1T(byte[] e, ref IntPtr l, ref IntPtr m)
		{
			return kEAJFJj2KPQ(e, ref l, ref m);
		}
		public int EBUJzPt8tDI(byte[] e, int l, int m, ref IntPtr n, ref IntPtr o)
		{
			return Ol5JFXfJREF(e, l, m, ref n, ref o);
		}
		public int NDvJztqt9sW(ref IntPtr e, ref IntPtr l, int m)
		{
			return AbKJFr0Kgww(ref e, ref l, m);
		}
		public int QdAJzHV9SXu(byte[] e, IntPtr l, ref int m)
		{
			return LanJFYNGHwb(e, l, ref m);
		}
		public int W4KJzbITrWW(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return wTOJF54Jty0(e, l, m, n, o);
		}
		public int ULPJzxbTFSi(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return vDNJFwVr1Pc(e, l, m, n, o);
		}
		public int riVJzLLZmHM(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return D7nJFagDK2i(e, l, m, n, o);
		}
		public int CuFJzdQauhd(int e, int l, int m, IntPtr n, int o, IntPtr p, int q, IntPtr r)
		{
			return k49JFDdBLiF(e, l, m, n, o, p, q, r);
		}
		public int vD1JzZpodZ3(int e, int l, int m, IntPtr n)
		{
			return fJCJFAaBIwr(e, l, m, n);
		}
		public int Mw1JzFrQ8pq(int e, int l, int m, IntPtr n)
		{
			return RWFJFWFsIrK(e, l, m, n);
		}
		public int dCOJz752keH(int e, int l, int m, IntPtr n)
		{
			return Lr2JFiS5g0y(e, l, m, n);
		}
		public int pwBJzVbjR4g(int e, IntPtr l, int m, int n, int o, IntPtr p)
		{
			return URFJFPyZWrZ(e, l, m, n, o, p);
		}
		/// <summary>
		/// The struct is passed by ref, so the callee works on the caller's own variable rather
		/// than on a copy. Any fields it fills in are seen by the caller afterwards.
		/// </summary>
		public int o2wJzGwp6cq(byte[] e, int l, ref Melrelio.AGLink.AGL4.XKRb3qTqUQDNMmmEXXG m)
		{
			return ewjJFt6y6aM(e, l, ref m);
		}
		public int JgcJzMJXuki(int e, IntPtr l, int m, IntPtr n, int o, IntPtr p)
		{
			return txdJFHBiljU(e, l, m, n, o, p);
		}
		public int gZ3JzoWtWY5(int e, int l, IntPtr m, int n, IntPtr o)
		{
			return iy1JFbsgmhG(e, l, m, n, o);
		}
		public int mx9Jz91biBR(int e, int l, IntPtr m, int n, IntPtr o)
		{
			return kyUJFx7O4jo(e, l, m, n, o);
		}
		public int qiaJzlI9bJb(int e, int l, IntPtr m, int n, IntPtr o)
		{
			return sSoJFL8Q5tP(e, l, m, n, o);
		}
		public int vxAJzmFg5pw(int e, IntPtr l, int m, IntPtr n)
		{
			return zFpJFGJCynK(e, l, m, n);
		}
		public int hNeJz1KPHNH(int e, IntPtr l, int m, IntPtr n)
		{
			return uSAJFdaqkxv(e, l, m, n);
		}
		public int n9pJz6TrWg3(int e, IntPtr l, IntPtr m, int n, IntPtr o)
		{
			return bbaJFZK9aRO(e, l, m, n, o);
		}
		public int xMxJzSJ3wpT(int e, IntPtr l, IntPtr m, int n, IntPtr o)
		{
			return PXWJFFWWg8S(e, l, m, n, o);
		}
		public int QLpJzvgIRXk(int e, IntPtr l, int m, IntPtr n)
		{
			return gbZJF7tmnYF(e, l, m, n);
		}
		public int j5fJz3najwH(int e, IntPtr l, IntPtr m, int n, IntPtr o)
		{
			return garJFMskI6e(e, l, m, n, o);
		}
		public int sDcJzN1gj46(int e, IntPtr l, IntPtr m, int n, IntPtr o)
		{
			return MwaJFo5fMMd(e, l, m, n, o);
		}
		public int YArJzuaJ8ga(int e, IntPtr l, int m, int n, int o, IntPtr p, int q, int r, IntPtr s)
		{
			return gl2JF91UGoA(e, l, m, n, o, p, q, r, s);
		}
		public int GwGJzO2WWPF(int e, IntPtr l, int m, IntPtr n)
		{
			return TwMJFlLNoGe(e, l, m, n);
		}
		public int PbbJzQl9xOh(int e, int l, IntPtr m)
		{
			return qsdJFVWjaGM(e, l, m);
		}
		public int WYtJzKbRXDO(int e, int l, byte[] m, byte[] n, int o, IntPtr p)
		{
			return TblJFmKhjaQ(e, l, m, n, o, p);
		}
		public int KEGJzn1O4dF(int e, byte[] l, byte[] m, int n, IntPtr o)
		{
			return VbaJF1fND7k(e, l, m, n, o);
		}
		public int rrsJzUEf0YW(int e, int l, IntPtr m)
		{
			return OmSJF6K50nm(e, l, m);
		}
		public int z3cJzjwebH1(int e, int l, int m, int n, int o, IntPtr p)
		{
			return JlJJFS46V65(e, l, m, n, o, p);
		}
		public int T47JzC3ryQx(int e, int l, int m, int n, int o, IntPtr p)
		{
			return GvTJFvCjPnM(e, l, m, n, o, p);
		}
		public int RvAJz81Zy6B(int e, int l, int m, int n, IntPtr o)
		{
			return iAsJFQqOsvf(e, l, m, n, o);
		}
		public int GpEJzpf9kY0(int e, int l, int m, int n, IntPtr o)
		{
			return p11JFnko2nQ(e, l, m, n, o);
		}
		public int jbaJzsBBFuk(int e, int l, int m, IntPtr n)
		{
			return gJ2JF37Y3Uy(e, l, m, n);
		}
		public int f4hJzgCytGd(int e, int l, int m, int n, int o, IntPtr p)
		{
			return w9tJFNkOvQn(e, l, m, n, o, p);
		}
		public int j9cJz24DF5e(int e, int l, byte[] m, int n, int o, int p, IntPtr q)
		{
			return dCuJFuabTRe(e, l, m, n, o, p, q);
		}
		public int TTnJzRf6Fdv(int e, int l, byte[] m, int n, int o, int p, int q, IntPtr r)
		{
			return X93JFOIlhqr(e, l, m, n, o, p, q, r);
		}
		public int RkLJzEAk2av(int e, int l, int m, int n, int o, int p, int q, int r, IntPtr s)
		{
			return k9SJFKNGeIv(e, l, m, n, o, p, q, r, s);
		}
		public int p3xJzhnnWwc(int e, IntPtr l, IntPtr m, int n, int o, IntPtr p)
		{
			return k7NJFUJqtM5(e, l, m, n, o, p);
		}
		public int LJsJz4XuXvs(int e, IntPtr l, IntPtr m, int n, IntPtr o, int p, IntPtr q)
		{
			return r7xJFjjpfHq(e, l, m, n, o, p, q);
		}
		public int ELpJzeMQoPi(int e, IntPtr l, IntPtr m, IntPtr n, int o, IntPtr p)
		{
			return H6YJFCpuHCo(e, l, m, n, o, p);
		}
		public int giGJzyUydYQ(IntPtr e)
		{
			return r3iJF8kEmQK(e);
		}
		public int CQAJzI244Gg(int e, IntPtr l, IntPtr m, int n, IntPtr o)
		{
			return mrXJFssuYO5(e, l, m, n, o);
		}
		public int LUxJzTT6fAX(int e, IntPtr l, IntPtr m, int n, IntPtr o)
		{
			return h7vJFgYQ5lh(e, l, m, n, o);
		}
		/// <summary>
		/// The struct is passed by ref, so changes the callee makes to it land in the caller's
		/// variable.
		/// </summary>
		public int RHrJzc8FC11(int e, ref Melrelio.AGLink.AGL4.sF1Bcu4Rug5ojTQDbyj l)
		{
			return bHpJF2GOW02(e, ref l);
		}
		public int a3ZJzqq2Wry(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return LQyJFRZM2ph(e, l, m, n, o);
		}
		public int uZ5JzfYUnRx(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return hqOJFEWo6GY(e, l, m, n, o);
		}
		public int RukJz0iunaB(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return NUgJFpWRm2Q(e, l, m, n, o);
		}
		public int By5JzkqbHNQ(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return gcEJFhhOYuq(e, l, m, n, o);
		}
		/// <summary>
		/// The bool is converted to an int here because the callee takes an int: true becomes 1 and
		/// false becomes 0. Changing the callee's parameter type means this conversion must change
		/// with it.
		/// </summary>
		public int OYBXBajnhwr(byte[] e, ref IntPtr l, bool m)
		{
			return fnBJF4x5U7l(e, ref l, (m) ? 1 : 0);
		}
		public int xNQXBD4VinH(IntPtr e)
		{
			return W9JJFeEgJ5H(e);
		}
		public int VipXBAQJp4U(IntPtr e, byte[] l, int m)
		{
			return sH9JFyDtX9e(e, l, m);
		}
		/// <summary>
		/// The enum value is passed by ref, so the callee can overwrite the caller's variable. The
		/// shown code does not check that the result is a defined member of the enum.
		/// </summary>
		public int jN0XBWmubbJ(IntPtr e, ref Melrelio.AGLink.AGL4.HierarchyType l)
		{
			return quuJFIu4VkI(e, ref l);
		}
		public int OhrXBiunIkO(IntPtr e, ref Melrelio.AGLink.AGL4.ValueType l)
		{
			return Yo6JFTQeEPa(e, ref l);
		}
		public int XcLXBPirUVf(IntPtr e, ref Melrelio.AGLink.AGL4.SystemType l)
		{
			return LlyJFc91m6O(e, ref l);
		}
		public int FSAXBtP694E(IntPtr e, ref Melrelio.AGLink.AGL4.PermissionType l)
		{
			return GZXJFqWaseM(e, ref l);
		}
		/// <summary>
		/// The callee can overwrite the int through the ref parameter. The caller's previous value
		/// is also passed in.
		/// </summary>
		public int GpLXBHi4PsJ(IntPtr e, ref int l)
		{
			return gnNJFfZ5YWK(e, ref l);
		}
		public int zdlXBb1JebV(IntPtr e, int l, ref IntPtr m)
		{
			return p5ZJF013ShT(e, l, ref m);
		}
		/// <summary>
		/// Both m and n are passed by ref and may be updated together by the callee. The caller
		/// should read them as a pair after the call.
		/// </summary>
		public int euRXBx9LDkA(IntPtr e, byte[] l, ref IntPtr m, ref int n)
		{
			return VutJFkqKkZF(e, l, ref m, ref n);
		}
		public int qM2XBLYoaCj(IntPtr e, ref IntPtr l)
		{
			return QIiJFz7eSmy(e, ref l);
		}
		public int bbPXBGaQj0Y(IntPtr e, byte[] l, ref IntPtr m, ref int n)
		{
			return CseJ7BqKNpr(e, l, ref m, ref n);
		}
		public int yk9XBduE7w3(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return nqNJ7J42WGh(e, l, m, n, o);
		}
		public int MqbXBZpAkB4(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return Y5RJ7Xx9TsF(e, l, m, n, o);
		}
		/// <summary>
		/// Because m is an out parameter, the callee must assign it before returning normally. Any
		/// value the caller had in m beforehand is never seen by the callee.
		/// </summary>
		public int ADdXXF93GER(byte[] e, int l, out IntPtr m)
		{
			return L7ZJ7r4K2T0(e, l, out m);
		}
		public int l8tXX72yOri(IntPtr e)
		{
			return gDXJ7YPxa1E(e);
		}
		/// <summary>
		/// The uint length goes through unchanged and is not compared with the length of either
		/// array.
		/// </summary>
		public int jKDXXVipDAA(byte[] e, int l, byte[] m, uint n, out IntPtr o)
		{
			return b0nJ7552dH0(e, l, m, n, out o);
		}
		public int YKVXXMHI4Dr(byte[] e, byte[] l, int m, byte[] n, uint o)
		{
			return dQsJ7wX0Ot8(e, l, m, n, o);
		}
		public int uGLXXoGdGjE(byte[] e, byte[] l, byte[] m, uint n)
		{
			return frJJ7ahoFss(e, l, m, n);
		}
		public int NdFXX9jWpwB(IntPtr e, IntPtr l)
		{
			return Y7XJ7DcuT81(e, l);
		}
		/// <summary>
		/// n is an out parameter, so it always holds whatever the callee assigned, whatever the
		/// returned int is.
		/// </summary>
		public int A0xXXl80ev3(IntPtr e, int l, out int m)
		{
			return BRNJ7AAwc6Z(e, l, out m);
		}
		/// <summary>
		/// The ushort array is passed by reference to the same array object, and m is passed by
		/// ref. Both can be changed by the callee as a pair.
		/// </summary>
		public int NrsXXmtA30P(IntPtr e, int l, ref int m, ushort[] n)
		{
			return aIOJ7WNUj7F(e, l, ref m, n);
		}
		public int rgFXX1NodLM(IntPtr e, int l, int m, out int n)
		{
			return MlwJ7ipri1m(e, l, m, out n);
		}
		public int zkoXX6nSZ7g(IntPtr e, byte[] l)
		{
			return n5SJ7POtrvD(e, l);
		}
		public int EUHXXS3TE6r(IntPtr e, ref int l, byte[] m)
		{
			return zM8J7tvecQu(e, ref l, m);
		}
		public int VdmXXvmO9Nd(int e, IntPtr l, byte[] m, int n, IntPtr o)
		{
			return YZcJ7HITtHe(e, l, m, n, o);
		}
		public int F47XXQYl73A(int e, IntPtr l, byte[] m, int n, IntPtr o)
		{
			return FVpJ7byL5Vw(e, l, m, n, o);
		}
		public int p5wXX3KVDsq(int e, byte[] l, int m, IntPtr n)
		{
			return vxeJ7xskobk(e, l, m, n);
		}
		/// <summary>
		/// This method returns nothing, so any outcome of the callee cannot be reported through
		/// this wrapper.
		/// </summary>
		public void JZPJq6yQFdq(IntPtr e)
		{
			nfFJ7L087LZ(e);
		}
		/// <summary>
		/// The raw pointers are passed through unchecked. The caller must keep the memory they
		/// point to fixed and alive until the call returns, for example inside a fixed block or in
		/// unmanaged memory. Otherwise the garbage collector may move it during the call.
		/// </summary>
		public unsafe void d1LJqSK1H7h(int* e, int* l)
		{
			t23J7G99yyt(e, l);
		}
		/// <summary>
		/// All five pointers must stay valid and pinned for the whole call. The byte pointer
		/// carries no length, so the caller must know how much room it needs.
		/// </summary>
		public unsafe void qHuJqvZLRFj(int* e, int* l, int* m, int* n, byte* o)
		{
			zdHJ7d3KQff(e, l, m, n, o);
		}
		public int NIrJqQxdSE4()
		{
			return FKQJ7ZttHnM();
		}
		public int FbuJq3R5nCp()
		{
			return XsEJ7FYJD1T();
		}
		/// <summary>
		/// The returned IntPtr is handed back unchanged. A zero value is not turned into an
		/// exception here.
		/// </summary>
		public IntPtr ifBJqNbFoc8(IntPtr e)
		{
			return sXSJ7760t2Y(e);
		}
		public int PVIJquHcUxW()
		{
			return euEJ7VZgEJj();
		}
		public int XF6JqOn2bxx()
		{
			return IgFJ7MbVmyI();
		}
		public int ebuJqK0VOm3()
		{
			return lp2J7oSkf5j();
		}
		public void EK8JqnxDonr(int e)
		{
			mPOJ79LjeY1(e);
		}
		/// <summary>
		/// Here the bool is forwarded as a bool. OYBXBajnhwr, by contrast, converts its bool to 1
		/// or 0 before forwarding.
		/// </summary>
		public void ep6JqU1u0MQ(bool e)
		{
			MZUJ7ldaB3t(e);
		}
		public int QEdJqjqOe9B(IntPtr e, int l)
		{
			return GJjJ7m5VvYd(e, l);
		}
		public int FGJJqCUZG7x(IntPtr e)
		{
			return ClGJ71Rnf2m(e);
		}
		public int vqyJq8a9p3A(IntPtr e, int l)
		{
			return SkLJ76FIUtG(e, l);
		}
		public int O8gJqsbLHBG(IntPtr e, uint l)
		{
			return TQpJ7S938kH(e, l);
		}
		/// <summary>
		/// The uint result is returned without a cast, so values above int.MaxValue keep their full
		/// range.
		/// </summary>
		public uint whxJqgr8Fo4()
		{
			return MZ5J7vkJ6Wa();
		}
		public uint GoTJq2h6MYk()
		{
			return RJsJ7Qrx381();
		}
		public int mc9JqRrNb9M(int e)
		{
			return hRtJ73nEoE9(e);
		}
		public int vNwJqEUkwJP(int e, IntPtr l)
		{
			return EMyJ7NBEAQJ(e, l);
		}
		public int HZJJqpihTrD(int e, int l, IntPtr m, int n)
		{
			return bFDJ7uuI2sw(e, l, m, n);
		}
		public int gnJJqh8IuAV(int e, int l, IntPtr m, int n)
		{
			return WQTJ7ODb6Jp(e, l, m, n);
		}
		public int uI6Jq4GPGeJ(int e, int l)
		{
			return DjQJ7KYVMF5(e, l);
		}
		public int QSWJqemRbX3(int e)
		{
			return st6J7nxRKUs(e);
		}
		public int IbhJqyee4u4(int e, int l)
		{
			return NLlJ7UvAZHG(e, l);
		}
		public int QlLJqIxOj3N(int e, int l)
		{
			return h53J7j5qgyY(e, l);
		}
		public int pQAJqTuK7Mf(int e)
		{
			return r8DJ7CIXul6(e);
		}
		public int O9JJqcBNCDY(int e)
		{
			return srtJ78BAUTF(e);
		}
		public int yVjJqqE9uJt(int e, IntPtr l)
		{
			return JI1J7sEdHB5(e, l);
		}
		public int iQWJqfimJ61(int e, IntPtr l)
		{
			return XyFJ7gTjmbK(e, l);
		}
		public int jJ5Jq0BMLcg(IntPtr e, int l)
		{
			return HnMJ72aFUQv(e, l);
		}
		public int acLJqkk6RTq(IntPtr e)
		{
			return mu6J7RlbA2u(e);
		}
		public int oCFJqzITpxs(byte[] e, byte[] l, byte[] m, int n)
		{
			return yDpJ7EPV3XR(e, l, m, n);
		}
		public int YnnJfBK8jXv(int e, int l)
		{
			return kySJ7piyX2v(e, l);
		}
		public int urrJfJ1n9Jj(int e, int l, int m)
		{
			return n1KJ7hoS1fq(e, l, m);
		}
		public int HtIJfXDX9vJ(IntPtr e)
		{
			return NAQJ74EeK67(e);
		}
		public int dkXJfrIeVAs(int e, IntPtr l, int m)
		{
			return z1KJ7e8iwUO(e, l, m);
		}
		public int RoRJfYVlSOd(int e, ref IntPtr l)
		{
			return HIxJ7yBxqgh(e, ref l);
		}
		public int wx7Jf5RBBeL(int e)
		{
			return eY9J7IlFTxk(e);
		}
		public int zH1JfwgY0tf(int e)
		{
			return vwxJ7TBdPxt(e);
		}
		public int id4JfalQWAZ(int e, ref Melrelio.AGLink.AGL4.sF1Bcu4Rug5ojTQDbyj l)
		{
			return mWbJ7cYJFCs(e, ref l);
		}
		public int lQuJfDbaa5R(int e, ref Melrelio.AGLink.AGL4.sF1Bcu4Rug5ojTQDbyj l)
		{
			return hSIJ7qkmpUR(e, ref l);
		}
		public int DnXJfAmItAP(int e, int l, IntPtr m)
		{
			return DDGJ7fwOmkU(e, l, m);
		}
		public int RRgJfWVAmvQ(int e, IntPtr l)
		{
			return A6gJ70PAYsY(e, l);
		}
		public int wMtJfi3t0LO(int e, int l)
		{
			return MZmJ7kufdwn(e, l);
		}
		public int oUcJfPZlMOs(int e, int l)
		{
			return UR6J7zXbn6t(e, l);
		}
		/// <summary>
		/// m points to a RESULT40 that the caller owns. It must remain fixed until the call
		/// returns, because only its address is passed.
		/// </summary>
		public unsafe int GCiJft2g49k(int e, int l, Melrelio.AGLink.AGL4.RESULT40* m)
		{
			return cJEJVBEEj3c(e, l, m);
		}
		public int Nr8JfHc3kjj(int e, int l, IntPtr m)
		{
			return TESJVJDTcmL(e, l, m);
		}
		public int h3UJfbdt6k2(int e, int l, IntPtr m)
		{
			return mbTJVXrnUAm(e, l, m);
		}
		public int ufmJfxtOarT(int e, int l, IntPtr m)
		{
			return T3iJVrd2os4(e, l, m);
		}
		public int IssJfLUkJuT(int e, int l, IntPtr m)
		{
			return RG9JVYXHqQR(e, l, m);
		}
		/// <summary>
		/// l is a raw byte pointer with no attached length. The buffer behind it must stay pinned
		/// and be large enough for what the callee reads or writes.
		/// </summary>
		public unsafe int ufTJfG56jgE(int e, byte* l, int m, IntPtr n)
		{
			return T8TJV5tyK20(e, l, m, n);
		}
		public unsafe int ywVJfdqVphD(int e, byte* l, int m, IntPtr n)
		{
			return EA0JVwoJ7WG(e, l, m, n);
		}
		/// <summary>
		/// m is an int pointer into caller memory. The same pinning rule applies, and the count in
		/// n is not checked against the buffer's size here.
		/// </summary>
		public unsafe int nG0JfZbRT4T(int e, int l, int* m, int n, IntPtr o)
		{
			return OtmJVa0AJ0o(e, l, m, n, o);
		}
		public unsafe int bV5JfFqFZxj(int e, int l, int m, int n, int* o, int p, IntPtr q)
		{
			return ck7JVDNKOGW(e, l, m, n, o, p, q);
		}
		public int j6EJf7ouFwW(int e, int l, IntPtr m)
		{
			return tbuJVAry2Mb(e, l, m);
		}
		public int zouJfVxm0Zu(int e)
		{
			return u6pJVWO0L7X(e);
		}
		public int r6LJfMb47Vj(int e, IntPtr l)
		{
			return YADJVi6hVTc(e, l);
		}
		public int tvDJfoHvH8R(int e, IntPtr l, int m, IntPtr n)
		{
			return HtiJVPIsUaM(e, l, m, n);
		}
		public int c7WJf9N78wT(int e, IntPtr l, int m, IntPtr n)
		{
			return La0JVtZnJrI(e, l, m, n);
		}
		public int vtqJflEZ3We(int e, IntPtr l, int m, IntPtr n)
		{
			return ctoJVH8YDfo(e, l, m, n);
		}
		public int bxRJfmnKbF6(int e, IntPtr l, int m, IntPtr n)
		{
			return LmQJVbtvvEG(e, l, m, n);
		}
		public int TeyJf1ADoPI(int e, int l, IntPtr m)
		{
			return YQeJVxbiSlA(e, l, m);
		}
		public int eERJf6cm1qx(int e, int l, IntPtr m)
		{
			return oTaJVLn55NG(e, l, m);
		}
		public int M0HJfSTvclt(int e, int l, IntPtr m)
		{
			return ihOJVGB2IwE(e, l, m);
		}
		public int RVrJfvOvZkK(int e, int l, IntPtr m)
		{
			return giBJVdDV1wj(e, l, m);
		}
		public int MXRJfQ24Sbk(int e, IntPtr l, int m, IntPtr n)
		{
			return g3NJVZnK17X(e, l, m, n);
		}
		public int CjcJf3Iqd71(int e, int l, int m, IntPtr n)
		{
			return aK8JVFp5Bm4(e, l, m, n);
		}
		public int y3XJfNYs6OA(int e, int l, int m, IntPtr n)
		{
			return UAUJV7Ca14M(e, l, m, n);
		}
		public int P5gJfuqk9Z7(int e, int l, int m, IntPtr n)
		{
			return s3LJVVT43nR(e, l, m, n);
		}
		/// <summary>
		/// l points to caller-owned TOD storage. It must stay pinned for the call, since the callee
		/// receives only its address.
		/// </summary>
		public unsafe int p7EJfOc9fr2(int e, Melrelio.AGLink.AGL4.TOD* l, int m, IntPtr n)
		{
			return OIKJVM1HgW8(e, l, m, n);
		}
		public unsafe int PU0JfKB7LwN(int e, Melrelio.AGLink.AGL4.TOD* l, int m, IntPtr n)
		{
			return N8kJVoJt5bo(e, l, m, n);
		}
		public int IqDJfnNpSqv(int e, int l, IntPtr m)
		{
			return FCUJV9IY5f9(e, l, m);
		}
		public int AmqJfUnvnJM(int e, IntPtr l, int m, IntPtr n)
		{
			return PRfJVlj44eW(e, l, m, n);
		}
		public int aBLJfjN9XOT(int e, IntPtr l, int m, IntPtr n)
		{
			return MyPJVmAyJfd(e, l, m, n);
		}
		/// <summary>
		/// l points to caller-owned PLCINFO storage. It must stay pinned and valid until the call
		/// returns.
		/// </summary>
		public unsafe int MxeJfCl9VxL(int e, Melrelio.AGLink.AGL4.PLCINFO* l, int m, IntPtr n)
		{
			return sNPJV1Rx89P(e, l, m, n);
		}
		/// <summary>
		/// l points to caller-owned CYCLETIME storage. It must stay pinned and valid until the call
		/// returns.
		/// </summary>
		public unsafe int DkpJf8kYcAS(int e, Melrelio.AGLink.AGL4.CYCLETIME* l, int m, IntPtr n)
		{
			return LUtJV6px3MO(e, l, m, n);
		}
		/// <summary>
		/// l points to caller-owned PROTLEVEL storage. It must stay pinned and valid until the call
		/// returns.
		/// </summary>
		public unsafe int oM0JfsWBB7o(int e, Melrelio.AGLink.AGL4.PROTLEVEL* l, int m, IntPtr n)
		{
			return qdCJVSOBtWa(e, l, m, n);
		}
		public int sOIJfggXX9n(int e, IntPtr l, int m, IntPtr n)
		{
			return O8WJVvMdgOi(e, l, m, n);
		}
		public int gewJf2GPN0g(IntPtr e, int l, IntPtr m, int n)
		{
			return clpJVQwcsnD(e, l, m, n);
		}
		public int bUhJfRm0Rb6(int e, IntPtr l, int m, IntPtr n)
		{
			return GOlJV3PcJkE(e, l, m, n);
		}
		public int qklJfEjtwTe(int e, IntPtr l, int m, IntPtr n)
		{
			return X13JVNWFkCL(e, l, m, n);
		}
		/// <summary>
		/// Two raw buffers are passed, a byte pointer and an int pointer. Both must stay pinned
		/// until the call returns, and neither is checked for size.
		/// </summary>
		public unsafe int YlpJfpFCv99(int e, int l, int m, byte* n, int* o, int p, IntPtr q)
		{
			return qxxJVuYCeH2(e, l, m, n, o, p, q);
		}
		public int eECJfhiDrgq(int e, IntPtr l, int m, IntPtr n)
		{
			return USAJVOBMyhf(e, l, m, n);
		}
		public int HVtJf4TYUda(int e, IntPtr l, int m, IntPtr n)
		{
			return ahNJVKxYo56(e, l, m, n);
		}
		public int znfJfeTFZLc(int e, int l, IntPtr m)
		{
			return We2JVn28FiX(e, l, m);
		}
		public unsafe int euGJfywK5ID(int e, int* l, int m, IntPtr n)
		{
			return onAJVUQy4KO(e, l, m, n);
		}
		public unsafe int NxBJfIY4YRH(int e, int* l, byte* m, int n, IntPtr o)
		{
			return cSsJVjeCUDS(e, l, m, n, o);
		}
		public unsafe int dX1JfTqt7cR(int e, byte* l, byte* m, int n)
		{
			return YrrJVCed5tw(e, l, m, n);
		}
		public unsafe int o0YJfcWRohk(int e, int* l, int m, IntPtr n)
		{
			return zuUJV8CJdVG(e, l, m, n);
		}
		/// <summary>
		/// m is a ushort pointer. Any count the callee applies to it is counted in ushort elements,
		/// not in bytes.
		/// </summary>
		public unsafe int NXpJfqcvhwC(int e, int* l, ushort* m, int n, IntPtr o)
		{
			return WZJJVs0KPrO(e, l, m, n, o);
		}
		public int EXxJffoumrn(int e, int l, IntPtr m, int n, IntPtr o)
		{
			return OZyJVggWycQ(e, l, m, n, o);
		}
		public int kx0Jf0jXePQ(int e, IntPtr l, int m, IntPtr n)
		{
			return dwnJV27Tyq7(e, l, m, n);
		}
		public int AccJfkAoiYU(int e, int l, IntPtr m, int n, IntPtr o)
		{
			return RY8JVRwubsn(e, l, m, n, o);
		}
		public int vwFJfzs2ijR(int e, int l, IntPtr m, IntPtr n, int o, IntPtr p)
		{
			return R2xJVEQdjV9(e, l, m, n, o, p);
		}
		public int TxZJ0BjD8ep(int e, int l, int m, IntPtr n, int o, IntPtr p)
		{
			return LqsJVppj4pb(e, l, m, n, o, p);
		}
		/// <summary>
		/// n is a raw byte buffer. The int o is forwarded unchanged, and this wrapper does not
		/// relate it to the buffer's real size.
		/// </summary>
		public unsafe int wDiJ0JT6bPV(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return Nv2JVh5dU4I(e, l, m, n, o, p);
		}
		public unsafe int hu8J0XG46SJ(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return pMvJV4FRLco(e, l, m, n, o, p);
		}
		public unsafe int uM3J0rxlpZp(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return aHnJVenJLCY(e, l, m, n, o, p);
		}
		public unsafe int An7J0Ypd3KQ(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return zEwJVyYF2x6(e, l, m, n, o, p);
		}
		public unsafe int tbYJ05HgW0o(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return jfFJVI4YD5r(e, l, m, n, o, p);
		}
		public unsafe int jwYJ0wYwk4k(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return YJuJVTNqed2(e, l, m, n, o, p);
		}
		public unsafe int LUrJ0acOMsg(int e, int l, int m, int n, byte* o, int p, IntPtr q)
		{
			return DXvJVcohoZG(e, l, m, n, o, p, q);
		}
		/// <summary>
		/// o is a ushort pointer. Any count applied to it is counted in 16-bit elements, so its
		/// byte size is twice that count.
		/// </summary>
		public unsafe int RAdJ0D0Ok04(int e, int l, int m, int n, ushort* o, int p, IntPtr q)
		{
			return A3cJVqbcJZS(e, l, m, n, o, p, q);
		}
		public unsafe int CARJ0AnrwWB(int e, int l, int m, ushort* n, int o, IntPtr p)
		{
			return kp9JVfA8jPM(e, l, m, n, o, p);
		}
		public unsafe int K3QJ0Wbusf6(int e, int l, int m, ushort* n, int o, IntPtr p)
		{
			return B6iJV08pJ6k(e, l, m, n, o, p);
		}
		public int ltEJ0iAxl8N(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return DF8JVkCROVQ(e, l, m, n, o);
		}
		public int acwJ0PQcg5Q(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return MIdJVzt3gcb(e, l, m, n, o);
		}
		public unsafe int Bs8J0tQBlyG(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return dtVJMBUyqI8(e, l, m, n, o, p);
		}
		public unsafe int qj2J0H7kBQ6(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return LPRJMJyiRWu(e, l, m, n, o, p);
		}
		public unsafe int awiJ0bLNRy7(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return mIQJMXXHB7h(e, l, m, n, o, p);
		}
		public unsafe int gI6J0xOnLLP(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return MxIJMrrG9rE(e, l, m, n, o, p);
		}
		public unsafe int EnUJ0LQ7XXm(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return iluJMYkXyjs(e, l, m, n, o, p);
		}
		public unsafe int MvFJ0Gs7fQ1(int e, int l, int m, byte* n, int o, IntPtr p)
		{
			return MiHJM5WhMr2(e, l, m, n, o, p);
		}
		public unsafe int utkJ0d2abbo(int e, int l, int m, int n, byte* o, int p, IntPtr q)
		{
			return f79JMwatiyN(e, l, m, n, o, p, q);
		}
		public unsafe int PHDJ0ZRJRCb(int e, int l, int m, int n, ushort* o, int p, IntPtr q)
		{
			return kLAJMapTisn(e, l, m, n, o, p, q);
		}
		public unsafe int wtpJ0FBFRHb(int e, int l, int m, ushort* n, int o, IntPtr p)
		{
			return pqQJMDcUMmi(e, l, m, n, o, p);
		}
		public unsafe int ulZJ07CjM44(int e, int l, int m, ushort* n, int o, IntPtr p)
		{
			return ohgJMAx9yhG(e, l, m, n, o, p);
		}
		public int vDfJ0VQbjEo(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return N9gJMWDsJL7(e, l, m, n, o);
		}
		public int WWWJ0MVPgai(int e, IntPtr l, int m, int n, IntPtr o)
		{
			return V0rJMiPvKkZ(e, l, m, n, o);
		}
		public int rGiJ0obN7M0(int e, IntPtr l, int m, IntPtr n)
		{
			return BafJMPqrHfd(e, l, m, n);
		}
		public int JeHJ09aIhv5(int e, IntPtr l, int m, IntPtr n)
		{
			return iMGJMtPkLCI(e, l, m, n);
		}
		public int mEdJ0ltTdqS(IntPtr e)
		{
			return a0GJMHfJyPr(e);
		}
		public int Vq0J0medtMo(int e, IntPtr l, int m, IntPtr n)
		{
			return rtLJMb6ytti(e, l, m, n);
		}
		public int q89J01KiwTG(int e, IntPtr l, int m, IntPtr n)
		{
			return kbJJMxN375k(e, l, m, n);
		}
		public int eJ3J06y4QTL(IntPtr e)
		{
			return r6KJMLgOqjj(e);
		}
		public int DlKJ0SiSu22(int e, IntPtr l, int m, IntPtr n)
		{
			return yeiJMG7pNh0(e, l, m, n);
		}
		public int NZtJ0vG3Vc4(int e, IntPtr l, int m, IntPtr n)
		{
			return NbwJMd0hbxq(e, l, m, n);
		}
		public int fcnJ0QEmVMK(IntPtr e)
		{
			return KsrJMZY8Qgk(e);
		}
		public int sixJ035x8pr(int e, IntPtr l, int m, IntPtr n)
		{
			return CuFJMFyFWm5(e, l, m, n);
		}
		public int OW3J0NxZ1hc(int e, IntPtr l, int m, IntPtr n)
		{
			return T7yJM7TjRRZ(e, l, m, n);
		}
		public int XXFJ0uZ0ava(IntPtr e)
		{
			return fl8JMVIIXrr(e);
		}
		/// <summary>
		/// The struct is passed by ref together with a handle, so the callee can fill the caller's
		/// struct directly.
		/// </summary>
		public int WJ4J0OndmHr(IntPtr e, ref Melrelio.AGLink.AGL4.sF1Bcu4Rug5ojTQDbyj l)
		{
			return IpDJMMn68TV(e, ref l);
		}
		public int GqWJ0KsbXeE(int e, IntPtr l)
		{
			return x1tJMoM7c49(e, l);
		}
		public int ySOJ0nMUoND(int e, IntPtr l)
		{
			return FkKJM9Sa41Z(e, l);
		}
		public int lAdJ0UETd6Q(int e, IntPtr l, IntPtr m)
		{
			return bROJMl7ptuw(e, l, m);
		}
	}
}
