/*
 * Extends a WPF TreeViewItem so that it carries one pipe size entry and derives display text from
 * it. Callers set the entry and Description as plain stored values. SuggestedHeader,
 * SuggestedDescription and Code are recomputed from the entry on each read, so replacing the entry
 * changes them at the next read. Nothing here assigns the item's Header.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace TurbineMeterConfiguration
{
    /// <summary>
    /// This is a native WPF TreeViewItem that has been localized for configuring the correct pipe size
    /// </summary>
    internal class TreeViewItem_PipeSize : TreeViewItem
    {
        private PipeSizes_t containedPipeSizeEntry;
        private string description;

        public PipeSizes_t ContainedPipeSizeEntry
        {
            get
            {
                return containedPipeSizeEntry;
            }

            set
            {
                containedPipeSizeEntry = value;
            }
        }

        public string SuggestedHeader
        {
            get
            {
                try
                {
                    // Left-aligns SizeName in six characters and DNName in four. For example,
                    // "1/2" becomes "1/2   inch   (DN " followed by the padded DN name. An unset
                    // entry has null names, which format as empty text.
                    string info = String.Format("{0, -6}inch   (DN {1, -4})",
                                                        containedPipeSizeEntry.SizeName,
                                                        containedPipeSizeEntry.DNName);
                    return info;
                }
                catch (Exception)
                {
                    return "Not Configured";
                }
            }
        }

        public string SuggestedDescription
        {
            get
            {
                try
                {
                    // Produces two lines separated by CR LF: the material and designation, then
                    // the size and DN name, without the padding used in the header.
                    string info = String.Format("{0}  {1}\r\n{2} inch   (DN {3})",
                                                        containedPipeSizeEntry.Material,
                                                        containedPipeSizeEntry.Designation,
                                                        containedPipeSizeEntry.SizeName,
                                                        containedPipeSizeEntry.DNName);
                    return info;
                }
                catch (Exception)
                {
                    return "Not Configured";
                }
            }
        }

        /// <summary>
        /// Unrelated to SuggestedDescription. It holds only what a caller assigns and is null until
        /// then.
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        public int Code
        {
            get
            {
                // Returns the packed identifier built by the entry's constructor, or 0 when no
                // entry has been assigned.
                return containedPipeSizeEntry.Code;
            }
        }
    }
}
