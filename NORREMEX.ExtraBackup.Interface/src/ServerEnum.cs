/*
 * Builds a list of network resource names by walking the Windows network enumeration in Mpr.dll
 * when the object is constructed. The constructor hands an empty NETRESOURCE to EnumerateServers.
 * EnumerateServers opens an enumeration handle and pulls entries one at a time into an unmanaged
 * buffer. It copies each entry into that same NETRESOURCE, keeps the remote name when the display
 * type matches, and recurses into containers. Names collect in aData, which Count and
 * GetEnumerator expose. The static AbortNet flag stops any EnumerateServers call that starts after
 * it is set.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace NORREMEX.ExtraBackup.Interface
{
    public class ServerEnum : IEnumerable
    {
        /// <summary>
        /// Static, so it is shared by every instance; it is read only at the start of each
        /// EnumerateServers call, so a loop already running finishes its level while its recursive
        /// calls return at once.
        /// </summary>
        public static bool AbortNet = false;

        // Declaration of external functions
        [DllImport("Mpr.dll", EntryPoint = "WNetOpenEnumA")]
        private static extern ErrorCodes WNetOpenEnum(
            ResourceScope dwScope,
            ResourceType dwType,
            ResourceUsage dwUsage,
            NETRESOURCE p,
            out IntPtr lphEnum
        );
        [DllImport("Mpr.dll", EntryPoint = "WNetCloseEnum")]
        private static extern ErrorCodes WNetCloseEnum(IntPtr hEnum);

        /// <summary>
        /// lpcCount and lpBufferSize are in/out: on input they give the entries wanted and the
        /// buffer's byte size, and the API writes back what it filled or needs.
        /// </summary>
        [DllImport("Mpr.dll", EntryPoint = "WNetEnumResourceA")]
        private static extern ErrorCodes WNetEnumResource(
            IntPtr hEnum,
            ref uint lpcCount,
            IntPtr buffer,
            ref uint lpBufferSize
        );
        // Private internal structures and enumerations

        [StructLayout(LayoutKind.Sequential)]
        private class NETRESOURCE
        {
            /// <summary>
            /// Marshal.PtrToStructure fills these fields by position, so their order and types must
            /// follow the Win32 NETRESOURCE layout.
            /// </summary>
            public ResourceScope dwScope;
            public ResourceType dwType;
            public ResourceDisplayType dwDisplayType;
            public ResourceUsage dwUsage;
            public string lpLocalName = null;
            public string lpRemoteName = null;
            public string lpComment = null;
            public string lpProvider = null;
        }

        /// <summary>
        /// Only the two codes the loop tells apart are named; any other value still arrives as a
        /// raw ErrorCodes and ends the loop.
        /// </summary>
        private enum ErrorCodes
        {
            NO_ERROR,
            /// <summary>
            /// The normal exit of the do-while once the handle has no entries left.
            /// </summary>
            ERROR_NO_MORE_ITEMS = 259
        }

        // Internal data

        private ArrayList aData = new ArrayList();

        public int Count
        {
            get
            {
                return this.aData.Count;
            }
        }

        public ServerEnum(
            ResourceScope scope,
            ResourceType type,
            ResourceUsage usage,
            ResourceDisplayType displayType)
        {
            NETRESOURCE net = new NETRESOURCE();
            // Call private implementation via overloaded version
            this.EnumerateServers(net, scope, type, usage, displayType);
        }


        private void 
            EnumerateServers(
                NETRESOURCE pRsrc,
                ResourceScope scope,
                ResourceType type,
                ResourceUsage usage,
                ResourceDisplayType displayType
        )
        {
            // Passed by ref to WNetEnumResource, so it holds whatever size the last call wrote
            // back.
            uint BUFFER_SIZE = 16384;
            // Freed on both exits below: the AbortNet return and the end of the method.
            IntPtr ptr = Marshal.AllocHGlobal((int)BUFFER_SIZE);
            IntPtr handle = IntPtr.Zero;
            ErrorCodes result;
            // One entry per call, so only the first structure at ptr is ever read.
            uint count = 1;

            if (AbortNet)
            {
                Marshal.FreeHGlobal(ptr);
                return;
            }
            // open enumeration handle
            result = WNetOpenEnum(
                scope,
                type,
                usage,
                pRsrc,
                out handle);

            // If opening fails, nothing is added and no handle is closed; the buffer is still
            // freed.
            if (result == ErrorCodes.NO_ERROR)
            {
                // Call the  WNetEnumResource function repeatedly 
                //  while there are still items to enumerate
                do
                {
                    // retrieve the next batch of entries
                    result = WNetEnumResource(
                        handle,
                        ref count,
                        ptr,
                        ref BUFFER_SIZE);

                    if (result == ErrorCodes.NO_ERROR)
                    {
                        // Overwrites pRsrc with the entry just read, so the same object then
                        // serves as the parent handed to the recursive call.
                        Marshal.PtrToStructure(ptr, pRsrc);
                        // If this NETRESOURCE is a Share we add it to the ArrayList
                        if (pRsrc.dwDisplayType == displayType)
                        {
                            // E.g. with displayType matching a share entry whose remote name is
                            // \\host\data, that string is added; entries of other display types
                            // are only walked, not listed.
                            this.aData.Add(pRsrc.lpRemoteName);
                        }
                        // If this NETRESOURCE is a Container we can call recursively
                        //  to enumerate its children.
                        if ((pRsrc.dwUsage & ResourceUsage.RESOURCEUSAGE_CONTAINER) ==
                            ResourceUsage.RESOURCEUSAGE_CONTAINER
                            )
                        {
                            // The child call opens its own handle and buffer but appends to the
                            // same aData.
                            EnumerateServers(
                                pRsrc,
                                scope,
                                type,
                                usage,
                                displayType);
                        }
                    }
                    else if (result != ErrorCodes.ERROR_NO_MORE_ITEMS)
                    {
                        // Leaves the loop on any unexpected error; the handle is still closed
                        // below.
                        break;
                    }
                }
                    //while not ERROR_NO_MORE_ITEM
                while (result != ErrorCodes.ERROR_NO_MORE_ITEMS);

                WNetCloseEnum(handle);
            }
            Marshal.FreeHGlobal(ptr);
        }

        //IEnumerable Members
        public IEnumerator GetEnumerator()
        {
            // Return the IEnumerator for the underlying ArrayList
            return this.aData.GetEnumerator();
        }
    }
}
