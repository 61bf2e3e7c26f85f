/*
 * Builds and fills, for one symbol project handle, a list of DeclarationViewItem objects for each
 * block type DB, FB, FC, OB, UDT, SFB and SFC. The Prepare methods ask AGL4Sym for the count and
 * the numbers of matching blocks, create one item per block and let each item read its declaration
 * count. The Load methods prepare a list only while it is still empty, then let every item load
 * its declarations, optionally with initial values. Each step returns an int where 0 continues and
 * any other value stops the run and is handed back unchanged.
 */
using System;
using System.Collections.Generic;
using AGL4Sym = Melrelio.Symbolik.AGL4Sym;

namespace Melrelio.Symbolik
{   
    /// <summary>
    /// All seven lists are tied to the project handle given at construction and start empty; only
    /// the Prepare and Load methods fill them.
    /// </summary>
    public class DeclarationView
    {
        /// <summary>
        /// Each list holds one item per block number returned for its block type; the setter is
        /// private, so callers can change the contents but never replace the list itself.
        /// </summary>
        public List<DeclarationViewItem> DbDeclarationItems { get; private set; }
        public List<DeclarationViewItem> FbDeclarationItems { get; private set; }
        public List<DeclarationViewItem> FcDeclarationItems { get; private set; }
        public List<DeclarationViewItem> ObDeclarationItems { get; private set; }
        public List<DeclarationViewItem> UdtDeclarationItems { get; private set; }
        public List<DeclarationViewItem> SfbDeclarationItems { get; private set; }
        public List<DeclarationViewItem> SfcDeclarationItems { get; private set; }
        /// <summary>
        /// Passed to every AGL4Sym read and to each new item; Closing sets it to -1.
        /// </summary>
        public int PrjHandle { get; internal set; }
        public DeclarationView(int prjHandle)
        {
            PrjHandle = prjHandle;

            DbDeclarationItems = new List<DeclarationViewItem>();
            FbDeclarationItems = new List<DeclarationViewItem>();
            FcDeclarationItems = new List<DeclarationViewItem>();
            ObDeclarationItems = new List<DeclarationViewItem>();
            UdtDeclarationItems = new List<DeclarationViewItem>();
            SfbDeclarationItems = new List<DeclarationViewItem>();
            SfcDeclarationItems = new List<DeclarationViewItem>();
        }

        public int PrepareAllDelcartionItems()
        {
            return PrepareAllDelcartionItems("");
        }
        /// <summary>
        /// Fills the lists in the order DB, FB, FC, OB, UDT, SFB, SFC and stops at the first
        /// nonzero result, so for example a failing FC read leaves DB and FB filled and OB, UDT,
        /// SFB and SFC untouched. Items are added with Add and never cleared first, so calling this
        /// on lists that already hold items adds a second item for each block.
        /// </summary>
        public int PrepareAllDelcartionItems(string filter)
        {
            int funcResult;
            funcResult = PrepareDBDelcartionItems(filter);
            if (funcResult != 0)
            {
                return funcResult;
            }
            funcResult = PrepareFBDelcartionItems(filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            funcResult = PrepareFCDelcartionItems(filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            funcResult = PrepareOBDelcartionItems(filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            funcResult = PrepareUDTDelcartionItems(filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            funcResult = PrepareSFBDelcartionItems(filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            // The SFC result is the last step, so it is returned as it is, zero or not.
            funcResult = PrepareSFCDelcartionItems(filter);

            return funcResult;
        }


        public int PrepareDBDelcartionItems()
        {
            return PrepareDBDelcartionItems("");
        }
        /// <summary>
        /// Each per-type Prepare pair works the same way: the overload without a filter forwards to
        /// the filtered one, which hands its own list and AGL4Sym block type to
        /// PrepareDeclarationViewItemList.
        /// </summary>
        public int PrepareDBDelcartionItems(string filter)
        {
            return PrepareDeclarationViewItemList(DbDeclarationItems, AGL4Sym.BlockType.DB, filter);
        }

        public int PrepareFBDelcartionItems()
        {
            return PrepareFBDelcartionItems("");
        }
        public int PrepareFBDelcartionItems(string filter)
        {
            return PrepareDeclarationViewItemList(FbDeclarationItems, AGL4Sym.BlockType.FB, filter);
        }

        public int PrepareFCDelcartionItems()
        {
            return PrepareFCDelcartionItems("");
        }
        public int PrepareFCDelcartionItems(string filter)
        {
            return PrepareDeclarationViewItemList(FcDeclarationItems, AGL4Sym.BlockType.FC, filter);
        }

        public int PrepareOBDelcartionItems()
        {
            return PrepareOBDelcartionItems("");
        }
        public int PrepareOBDelcartionItems(string filter)
        {
            return PrepareDeclarationViewItemList(ObDeclarationItems, AGL4Sym.BlockType.OB, filter);
        }

        public int PrepareUDTDelcartionItems()
        {
            return PrepareUDTDelcartionItems("");
        }
        public int PrepareUDTDelcartionItems(string filter)
        {
            return PrepareDeclarationViewItemList(UdtDeclarationItems, AGL4Sym.BlockType.UDT, filter);
        }

        public int PrepareSFBDelcartionItems()
        {
            return PrepareSFBDelcartionItems("");
        }
        public int PrepareSFBDelcartionItems(string filter)
        {
            return PrepareDeclarationViewItemList(SfbDeclarationItems, AGL4Sym.BlockType.SFB, filter);
        }
        public int PrepareSFCDelcartionItems()
        {
            return PrepareSFCDelcartionItems("");
        }
        public int PrepareSFCDelcartionItems(string filter)
        {
            return PrepareDeclarationViewItemList(SfcDeclarationItems, AGL4Sym.BlockType.SFC, filter);
        }

        public int LoadAllDeclarations(bool loadInitialValue)
        {
            return LoadAllDeclarations(loadInitialValue, "");
        }
        /// <summary>
        /// Loads declarations in the same order as PrepareAllDelcartionItems and returns the first
        /// nonzero result; block types after the failing one are neither prepared nor loaded.
        /// </summary>
        public int LoadAllDeclarations(bool loadInitialValue, string filter)
        {
            int funcResult;

            funcResult = LoadDBDeclarations(loadInitialValue, filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            funcResult = LoadFBDeclarations(loadInitialValue, filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            funcResult = LoadFCDeclarations(loadInitialValue, filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            funcResult = LoadOBDeclarations(loadInitialValue, filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            funcResult = LoadUDTDeclarations(loadInitialValue, filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            funcResult = LoadSFBDeclarations(loadInitialValue, filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            funcResult = LoadSFCDeclarations(loadInitialValue, filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            return funcResult;
        }


        public int LoadDBDeclarations(bool loadInitialValue)
        {
            return LoadDBDeclarations(loadInitialValue, "");
        }
        /// <summary>
        /// Each per-type Load pair forwards to FullDeclerationLoad with its own list and block
        /// type, so a list that was never prepared is prepared here first.
        /// </summary>
        public int LoadDBDeclarations(bool loadInitialValue, string filter)
        {
            return FullDeclerationLoad(DbDeclarationItems, AGL4Sym.BlockType.DB, loadInitialValue, filter);
        }

        public int LoadFBDeclarations(bool loadInitialValue)
        {
            return LoadFBDeclarations(loadInitialValue, "");
        }
        public int LoadFBDeclarations(bool loadInitialValue, string filter)
        {
            return FullDeclerationLoad(FbDeclarationItems, AGL4Sym.BlockType.FB, loadInitialValue, filter);
        }

        public int LoadFCDeclarations(bool loadInitialValue)
        {
            return LoadFCDeclarations(loadInitialValue, "");
        }
        public int LoadFCDeclarations(bool loadInitialValue, string filter)
        {
            return FullDeclerationLoad(FcDeclarationItems, AGL4Sym.BlockType.FC, loadInitialValue, filter);
        }

        public int LoadOBDeclarations(bool loadInitialValue)
        {
            return LoadOBDeclarations(loadInitialValue, "");
        }
        public int LoadOBDeclarations(bool loadInitialValue, string filter)
        {
            return FullDeclerationLoad(ObDeclarationItems, AGL4Sym.BlockType.OB, loadInitialValue, filter);
        }

        public int LoadUDTDeclarations(bool loadInitialValue)
        {
            return LoadUDTDeclarations(loadInitialValue, "");
        }
        public int LoadUDTDeclarations(bool loadInitialValue, string filter)
        {
            return FullDeclerationLoad(UdtDeclarationItems, AGL4Sym.BlockType.UDT, loadInitialValue, filter);
        }

        public int LoadSFBDeclarations(bool loadInitialValue)
        {
            return LoadSFBDeclarations(loadInitialValue, "");
        }
        public int LoadSFBDeclarations(bool loadInitialValue, string filter)
        {
            return FullDeclerationLoad(SfbDeclarationItems, AGL4Sym.BlockType.SFB, loadInitialValue, filter);
        }

        public int LoadSFCDeclarations(bool loadInitialValue)
        {
            return LoadSFCDeclarations(loadInitialValue, "");
        }
        public int LoadSFCDeclarations(bool loadInitialValue, string filter)
        {
            return FullDeclerationLoad(SfcDeclarationItems, AGL4Sym.BlockType.SFC, loadInitialValue, filter);
        }


        /// <summary>
        /// Ends the use of the project for this view and for every item it holds.
        /// </summary>
        internal void Closing()
        {
            // The handle is reset before the items are closed; the lists keep their items, so the
            // same objects remain reachable afterwards.
            PrjHandle = -1;

            foreach (DeclarationViewItem item in DbDeclarationItems)
            {
                item.Closing();
            }

            foreach (DeclarationViewItem item in FbDeclarationItems)
            {
                item.Closing();
            }

            foreach (DeclarationViewItem item in FcDeclarationItems)
            {
                item.Closing();
            }

            foreach (DeclarationViewItem item in ObDeclarationItems)
            {
                item.Closing();
            }

            foreach (DeclarationViewItem item in UdtDeclarationItems)
            {
                item.Closing();
            }

            foreach (DeclarationViewItem item in SfbDeclarationItems)
            {
                item.Closing();
            }

            foreach (DeclarationViewItem item in SfcDeclarationItems)
            {
                item.Closing();
            }
        }

        /// <summary>
        /// Combines preparing and loading for one block type and returns the first nonzero result
        /// of either step.
        /// </summary>
        private int FullDeclerationLoad(List<DeclarationViewItem> declarationList, AGL4Sym.BlockType blockType, bool loadInitialValue, string filter)
        {
            // Preparation only runs when the list is empty, so a list filled by an earlier Prepare
            // call, even with another filter, is loaded as it stands; the filter is still passed
            // on to each item's LoadDeclarations. A block type with no matching blocks stays
            // empty, and the load loop then returns 0.
            if (declarationList.Count == 0)
            {
                int funcResult = PrepareDeclarationViewItemList(declarationList, blockType, filter);
                if (funcResult != 0)
                {
                    return funcResult;
                }
            }
            
            return LoadDeclerationsFor(declarationList, loadInitialValue, filter);
           
        }

        /// <summary>
        /// Reads in two steps: first the number of blocks of this type that match the filter, then
        /// that many block numbers, and finally one item per number.
        /// </summary>
        private int PrepareDeclarationViewItemList(List<DeclarationViewItem> declarationList, AGL4Sym.BlockType blockType, string filter)
        {
            int blockCount = 0;
            int funcResult = AGL4Sym.ReadPrjBlkCountFilter(PrjHandle, blockType, ref blockCount, filter);
            if (funcResult != 0)
            {
                return funcResult;
            }

            // With no matching blocks the list read is skipped and success is returned, leaving
            // the list unchanged.
            if (blockCount == 0)
            {
                return 0;
            }

            // Sized from the count read just before; it is passed by ref to ReadPrjBlkListFilter
            // and afterwards iterated as the block numbers.
            UInt16[] blocks = new UInt16[blockCount];
            funcResult = AGL4Sym.ReadPrjBlkListFilter(PrjHandle, blockType, ref blocks, filter);

            if (funcResult != 0)
            {
                return funcResult;
            }

            DeclarationViewItem DbDeclarationList;
            foreach (UInt16 blockId in blocks)
            {
                DbDeclarationList = new DeclarationViewItem(PrjHandle, blockType, blockId);
                // The item is added before its declaration count is read, so when
                // LoadDeclarationCount fails the failing item stays in the list and later blocks
                // get no item. Because the list is then not empty, FullDeclerationLoad will not
                // prepare it again.
                declarationList.Add(DbDeclarationList);
                funcResult = DbDeclarationList.LoadDeclarationCount(filter);
                if (funcResult != 0)
                {
                    return funcResult;
                }
            }

            // Reaching this line means at least one block was read and every LoadDeclarationCount
            // returned 0, so the value is 0.
            return funcResult;
        }


        /// <summary>
        /// Lets each item load its declarations, with or without initial values, in list order, and
        /// stops at the first nonzero result; items after it are not loaded.
        /// </summary>
        private int LoadDeclerationsFor(List<DeclarationViewItem> declarationList, bool loadInitialValue, string filter)
        {
            

            int funcResult = 0;
            foreach (DeclarationViewItem DbDeclarationItem in declarationList)
            {
                funcResult = DbDeclarationItem.LoadDeclarations(loadInitialValue, filter);

                if(funcResult != 0)
                {
                    return funcResult;
                }
            }
            // An empty list never enters the loop, so it returns the initial 0.
            return funcResult;
        }

    }
}
