/*
 * Holds one symbol's absolute operand, comment, symbol name, format and project handle. Only
 * PrjHandle and the format can change after construction. Every read of DataRW builds a new
 * DATA_RW40 by passing PrjHandle and the absolute operand to AGL4Sym.GetReadMixFromText, which
 * receives the stored format by ref and so may change what Format returns afterwards. CompareTo
 * orders symbols by name.
 */
using System;

namespace Melrelio.Symbolik
{
    using static Melrelio.AGLink.AGL4;
    using System.CodeDom;

    /// <summary>
    /// Liefert alle Attribute eines Symbols
    /// </summary>
    public class Symbol:IComparable
    {
        private string m_AbsOpd = "";
        private string m_Comment = "";
        private string m_Symbol = "";
        private int m_Format;

        private DATA_RW40 m_DataRW;

        public string AbsOpd
        {
            get
            {

                return m_AbsOpd;
            }
        }
        public string Symbolname
        {
            get
            {

                return m_Symbol;
            }
        }

        public string Comment
        {
            get
            {
                return m_Comment;
            }
        }


        public int Format
        {
            get
            {
                return m_Format;
            }
        }

        /// <summary>
        /// Übergibt den datawrapper, der für den Lesedienst benötigt wird als DATA_RW40 Objekt
        /// </summary>
        public DATA_RW40 DataRW
        {
            get
            {
                m_DataRW = new DATA_RW40();
                // After Closing, PrjHandle holds -1 and is still passed here unchanged.
                AGL4Sym.GetReadMixFromText(PrjHandle,m_AbsOpd, ref m_DataRW, ref m_Format);
                return m_DataRW;
            }
        }


        public int PrjHandle { get; internal set; }

        public Symbol(string absopd, string comment,string symbol,int format,int prjHandle)
        {
            m_AbsOpd = absopd;
            m_Comment = comment;
            m_Symbol = symbol;
            m_Format = format;
            this.PrjHandle = prjHandle;
        }

        public int CompareTo(object obj)
        {
            // A non-Symbol argument makes this cast throw InvalidCastException. Names are then
            // compared with string.CompareTo, which is culture-sensitive.
            Symbol b = (Symbol)obj;
            return this.m_Symbol.CompareTo(b.Symbolname);
        }

        internal void Closing()
        {
            PrjHandle = -1;
        }
    }
}
