using System;
using System.Collections.Generic;

namespace Melrelio.Symbolik
{
    /// <summary>
    /// The declarations of one block of an open symbolic project. LoadDeclarationCount reads how
    /// many there are, and LoadDeclarations reads them through AGL4Sym's declaration search.
    /// </summary>
    public class DeclarationViewItem
    {
        public int PrjHandle { get; internal set; }
        public AGL4Sym.BlockType BlockType { get; private set; }
        public ushort BlockNr { get; private set; }
        public int DeclarationCount { get; private set; }
        public List<AGL4Sym.DataDeclaration> Declarations { get; private set; }

        public DeclarationViewItem(int prjHandle, AGL4Sym.BlockType blockType, ushort blockNr)
        {
            PrjHandle = prjHandle;
            BlockType = blockType;
            BlockNr = blockNr;
            Declarations = new List<AGL4Sym.DataDeclaration>();
        }

        public int LoadDeclarationCount(string filter)
        {
            int count = 0;
            int funcResult = AGL4Sym.GetDeclarationCountFilter(PrjHandle, BlockType, BlockNr, filter, ref count);
            DeclarationCount = count;
            return funcResult;
        }

        /// <summary>
        /// Reads DeclarationCount declarations: the first with FindFirstDeclarationFilter, the rest
        /// with FindNextDeclaration on the same search handle, which is closed at the end.
        /// </summary>
        public int LoadDeclarations(bool loadInitialValue, string filter)
        {
            Declarations.Clear();
            int funcResult = 0;
            int findHandle = 0;
            for (int i = 0; i < DeclarationCount && funcResult == 0; i++)
            {
                AGL4Sym.DataDeclaration declaration = new AGL4Sym.DataDeclaration();
                if (i == 0)
                {
                    funcResult = AGL4Sym.FindFirstDeclarationFilter(PrjHandle, BlockType, BlockNr, filter, ref findHandle, declaration);
                }
                else
                {
                    funcResult = AGL4Sym.FindNextDeclaration(PrjHandle, findHandle, declaration);
                }
                if (funcResult == 0 && loadInitialValue)
                {
                    funcResult = LoadInitialValue(findHandle, declaration);
                }
                if (funcResult == 0)
                {
                    Declarations.Add(declaration);
                }
            }
            if (DeclarationCount > 0)
            {
                AGL4Sym.FindCloseDeclaration(PrjHandle, findHandle);
            }
            return funcResult;
        }

        /// <summary>
        /// Asks for AGLSYM_INITVAL_LEN bytes first; a longer value reports its byte count, and is
        /// read again with that size.
        /// </summary>
        private int LoadInitialValue(int findHandle, AGL4Sym.DataDeclaration declaration)
        {
            string initialValue;
            int byteCount = AGL4Sym.AGLSYM_INITVAL_LEN;
            int funcResult = AGL4Sym.GetDeclarationInitialValue(PrjHandle, findHandle, ref byteCount, out initialValue);
            if (funcResult == 0 && byteCount > AGL4Sym.AGLSYM_INITVAL_LEN)
            {
                funcResult = AGL4Sym.GetDeclarationInitialValue(PrjHandle, findHandle, ref byteCount, out initialValue);
            }
            if (funcResult == 0)
            {
                declaration.InitialValueTxt = initialValue;
            }
            return funcResult;
        }

        internal void Closing()
        {
            PrjHandle = -1;
        }
    }
}
