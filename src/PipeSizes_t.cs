/*
 * Describes one pipe size entry and packs three of its text fields into the integer code that the
 * meter uses to identify it. The constructor first stores all thirteen arguments in fields. It
 * then builds the code by ORing a material number into bits 24 to 31, a designation number into
 * bits 16 to 23 and a size number into bits 0 to 7. DNName is stored but plays no part in the
 * code. Every property only reads a field, so an entry is fixed once constructed.
 */
using System;
using System.Linq;
using System.Text;

namespace TurbineMeterConfiguration
{
    /// <summary>
    /// A configured PipeSize is defined by four parameters:
    ///   Material: copper, PVC, etc...
    ///   Designation: K, L, M
    ///   DNName: DN15, DN20, etc...
    ///   SizeName: 1/2, 3/4, etc...
    /// When sent to the meter via the PC, the parameter is a 32-bit number that is
    /// comprould from an numeric encoding of the four paramters.
    /// 
    /// 
    /// Encoding based on the values as they are referenced in Pipe sizes.xml
    /// 
    /// Document origin: 2016-11-03  Document version: 2016-11-05
    /// </summary>
    public struct PipeSizes_t
    {
        /// <summary>
        /// Packed identifier with the material in the top byte, the designation in the third byte
        /// and the size in the low byte. No case below sets bits 8 to 15.
        /// </summary>
        private int code;  // the code used by the meter to identify these configuration parameters
        private readonly string material;
        private readonly string designation;
        private readonly string dnName;
        private readonly string sizeName;
        private readonly bool isDisplayed;
        private readonly double sizeDecimal_inch;
        private readonly double od_inch;
        private readonly double od_mm;
        private readonly double thickness_inch;
        private readonly double id_inch;
        private readonly double id_mm;

        /// <summary>
        /// This flag and the offset below are only stored and exposed through their properties.
        /// Nothing in this struct applies them, and neither affects the code.
        /// </summary>
        private readonly bool override_gauge_calculation;
        private readonly double emperical_gauge_offset_inch;

        /// <summary>
        /// A default struct value skips the constructor, so its Code is 0 and every string property
        /// is null.
        /// </summary>
        public int Code { get { return code; } }
        public string Material { get { return material; } }
        public string Designation { get { return designation; } }
        public string DNName { get { return dnName; } }
        public string SizeName { get { return sizeName; } }
        public bool IsDisplayed { get { return isDisplayed; } }
        public double SizeDecimal_inch { get { return sizeDecimal_inch; } }
        public double OD_inch { get { return od_inch; } }
        public double OD_mm { get { return od_mm; } }
        public double Thickness_inch { get { return thickness_inch; } }
        public double ID_inch { get { return id_inch; } }
        public double ID_mm { get { return id_mm; } }

        public bool Override_gauge_calculation { get { return override_gauge_calculation; } }
        public double Emperical_gauge_offset_inch { get { return emperical_gauge_offset_inch; } }

        /// <summary>
        /// Bit positions of the fields inside the code. Every case value below is under 0x100, so
        /// each field fits in its own byte and no two fields overlap.
        /// </summary>
        const int MATERIAL_SHIFT = 24;
        const int DESIGNATION_SHIFT = 16;
        const int DIMENSION_SHIFT = 0;

        /// <summary>
        /// Construct a PipeSize structure which the algorithm can use to build the code value
        /// from the provided strings
        /// </summary>
        public PipeSizes_t(
            string _material,
            string _designation,
            string _dnName,
            string _sizeName,
            bool _isDisplayed,
            double _sizeDecimal_inch,
            double _od_inch,
            double _od_mm,
            double _thickness_inch,
            double _id_inch,
            double _id_mm,
            bool _override_gauge_calculation,
            double _emperical_gauge_offset_inch)
        {
            // Copies every value as given, with no range or consistency checks. OD, ID and
            // thickness are not compared with one another, and the millimetre values are stored
            // separately rather than derived from the inch values.
            material = _material;
            designation = _designation;
            dnName = _dnName;
            sizeName = _sizeName;
            isDisplayed = _isDisplayed;
            sizeDecimal_inch = _sizeDecimal_inch;
            od_inch = _od_inch;
            od_mm = _od_mm;
            thickness_inch = _thickness_inch;
            id_inch = _id_inch;
            id_mm = _id_mm;

            override_gauge_calculation = _override_gauge_calculation;
            emperical_gauge_offset_inch = _emperical_gauge_offset_inch;

            //  Use a provided material identification string to construct the appropriate meter transmissible code
            code = 0;   // Custom material by default

            // Matching is exact and case sensitive, so "copper", "Copper " or a null material
            // matches no case. Like "Custom", these leave the top byte at 0. Example: "Copper"
            // gives 0x01 << 24 = 0x01000000.
            switch (material)
            {
                // ORing 0 changes nothing, so "Custom" and any unmatched string produce the same
                // bits.
                case "Custom":
                    code |= 0;
                    break;
                case "Copper":
                    code |= (0x01 << MATERIAL_SHIFT);
                    break;
                case "PVC":
                    code |= (0x02 << MATERIAL_SHIFT);
                    break;
                case "Carbon Steel":
                    code |= (0x03 << MATERIAL_SHIFT);
                    break;
                case "Stainless Steel":
                    code |= (0x04 << MATERIAL_SHIFT);
                    break;
            }

            //  Use a provided designation string to construct the appropriate meter transmissible code
            switch (designation)
            {
                // Designation numbers go into bits 16 to 23, and an unknown, null or "Custom"
                // designation leaves that byte at 0. The assigned values are grouped with gaps:
                // 0x0A to 0x13, 0x1A, 0x20 to 0x27 and 0x2C to 0x31 are unused. A new designation
                // must take a value that no other case uses, or two designations would produce the
                // same code.
                case "Custom":
                    code |= 0;
                    break;

                /// Copper
                case "Tee":
                    // The designation is encoded without regard to the material, so "Type K" adds
                    // 0x03 << 16 even when the material is "PVC".
                    code |= (0x01 << DESIGNATION_SHIFT);
                    break;
                case "Tee 1.5":
                    code |= (0x02 << DESIGNATION_SHIFT);
                    break;
                case "Type K":
                    code |= (0x03 << DESIGNATION_SHIFT);
                    break;
                case "Type L":
                    code |= (0x04 << DESIGNATION_SHIFT);
                    break;
                case "Type M":
                    code |= (0x05 << DESIGNATION_SHIFT);
                    break;
                case "Type DWV":
                    code |= (0x06 << DESIGNATION_SHIFT);
                    break;

                /// PVC
                case "Type X":
                    code |= (0x07 << DESIGNATION_SHIFT);
                    break;
                case "Type Y":
                    code |= (0x08 << DESIGNATION_SHIFT);
                    break;
                case "Type Z":
                    code |= (0x09 << DESIGNATION_SHIFT);
                    break;

                /// Carbon Steel, Stainless Steel
                case "Standard":
                    // Example: Carbon Steel with Schedule 40 traces to (0x03 << 24) | (0x19 << 16)
                    // = 0x03190000 before the size byte is added.
                    code |= (0x14 << DESIGNATION_SHIFT);
                    break;
                case "Schedule 5":
                    code |= (0x15 << DESIGNATION_SHIFT);
                    break;
                case "Schedule 10":
                    code |= (0x16 << DESIGNATION_SHIFT);
                    break;
                case "Schedule 20":
                    code |= (0x17 << DESIGNATION_SHIFT);
                    break;
                case "Schedule 30":
                    code |= (0x18 << DESIGNATION_SHIFT);
                    break;
                case "Schedule 40":
                    code |= (0x19 << DESIGNATION_SHIFT);
                    break;
                case "Schedule 80":
                    code |= (0x1B << DESIGNATION_SHIFT);
                    break;
                case "Schedule 100":
                    code |= (0x1C << DESIGNATION_SHIFT);
                    break;
                case "Schedule 120":
                    code |= (0x1D << DESIGNATION_SHIFT);
                    break;
                case "Schedule 140":
                    code |= (0x1E << DESIGNATION_SHIFT);
                    break;
                case "Schedule 160":
                    code |= (0x1F << DESIGNATION_SHIFT);
                    break;

                /// Stainless Steel
                case "Schedule 5S":
                    // Stainless-only schedules start at 0x28, and XS and XX use 0x32 and 0x33. The
                    // highest value, 0x33, still fits below the material byte.
                    code |= (0x28 << DESIGNATION_SHIFT);
                    break;
                case "Schedule 10S":
                    code |= (0x29 << DESIGNATION_SHIFT);
                    break;
                case "Schedule 40S":
                    code |= (0x2A << DESIGNATION_SHIFT);
                    break;
                case "Schedule 80S":
                    code |= (0x2B << DESIGNATION_SHIFT);
                    break;
                case "XS":
                    code |= (0x32 << DESIGNATION_SHIFT);
                    break;
                case "XX":
                    code |= (0x33 << DESIGNATION_SHIFT);
                    break;
            }

            //  Use a provided size string to construct the appropriate meter transmissible code
            switch (sizeName)
            {
                // Only sizeName feeds the low byte; DNName is ignored. Two entries with the same
                // size string but different DN names therefore get the same low byte. An unknown,
                // null or "Custom" size leaves the low byte at 0.
                case "Custom":
                    code |= 0;
                    break;
                // Size numbers rise with the nominal size, from 0x01 for "1/8" to 0x1F for "36",
                // with no gaps. Strings must match exactly, so "1-1/4" or "1.25" falls through to
                // 0. Worked example: Copper, Type L, "1/2" gives 0x01000000 | 0x00040000 | 0x04 =
                // 0x01040004.
                case "1/8":
                    code |= (0x01 << DIMENSION_SHIFT);
                    break;
                case "1/4":
                    code |= (0x02 << DIMENSION_SHIFT);
                    break;
                case "3/8":
                    code |= (0x03 << DIMENSION_SHIFT);
                    break;
                case "1/2":
                    code |= (0x04 << DIMENSION_SHIFT);
                    break;
                case "5/8":
                    code |= (0x05 << DIMENSION_SHIFT);
                    break;
                case "3/4":
                    code |= (0x06 << DIMENSION_SHIFT);
                    break;
                case "1":
                    code |= (0x07 << DIMENSION_SHIFT);
                    break;
                case "1 1/4":
                    code |= (0x08 << DIMENSION_SHIFT);
                    break;
                case "1 1/2":
                    code |= (0x09 << DIMENSION_SHIFT);
                    break;
                case "2":
                    code |= (0x0A << DIMENSION_SHIFT);
                    break;
                case "2 1/2":
                    code |= (0x0B << DIMENSION_SHIFT);
                    break;
                case "3":
                    code |= (0x0C << DIMENSION_SHIFT);
                    break;
                case "3 1/2":
                    code |= (0x0D << DIMENSION_SHIFT);
                    break;
                case "4":
                    code |= (0x0E << DIMENSION_SHIFT);
                    break;
                case "5":
                    code |= (0x0F << DIMENSION_SHIFT);
                    break;
                case "6":
                    code |= (0x10 << DIMENSION_SHIFT);
                    break;
                case "8":
                    code |= (0x11 << DIMENSION_SHIFT);
                    break;
                case "10":
                    code |= (0x12 << DIMENSION_SHIFT);
                    break;
                case "12":
                    code |= (0x13 << DIMENSION_SHIFT);
                    break;
                case "14":
                    code |= (0x14 << DIMENSION_SHIFT);
                    break;
                case "16":
                    code |= (0x15 << DIMENSION_SHIFT);
                    break;
                case "18":
                    code |= (0x16 << DIMENSION_SHIFT);
                    break;
                case "20":
                    code |= (0x17 << DIMENSION_SHIFT);
                    break;
                case "22":
                    code |= (0x18 << DIMENSION_SHIFT);
                    break;
                case "24":
                    code |= (0x19 << DIMENSION_SHIFT);
                    break;
                case "26":
                    code |= (0x1A << DIMENSION_SHIFT);
                    break;
                case "28":
                    code |= (0x1B << DIMENSION_SHIFT);
                    break;
                case "30":
                    code |= (0x1C << DIMENSION_SHIFT);
                    break;
                case "32":
                    code |= (0x1D << DIMENSION_SHIFT);
                    break;
                case "34":
                    code |= (0x1E << DIMENSION_SHIFT);
                    break;
                case "36":
                    code |= (0x1F << DIMENSION_SHIFT);
                    break;
                // "42" follows "36" directly as 0x20. No size between them is encoded.
                case "42":
                    code |= (0x20 << DIMENSION_SHIFT);
                    break;
            }
        
        }   // End of constructor for PipeSize
    }   // End of structure PipeSize_t

}   // End of namespace TurbineMeterConfiguration
