/*
 * Holds fixed, read-only data for working out a meter gauge length: a catalogue of pipe rows and
 * two band tables, one per meter series, that map a pipe inner diameter to a calculation method
 * and the constants it needs. CalculateGaugeLength is the entry point. When a listed pipe is
 * selected and asks for an override, it subtracts an empirical offset from the meter length.
 * Otherwise it picks a band table by meter type, finds the first band holding ApplicationPipeID,
 * and calls that band's delegate with the band constants, the pipe dimensions and the meter
 * length. Every field is const or static readonly, so no setup or call order is needed. A result
 * of 0 means there was no band or the meter type is unknown, and -1 means the pipe is too small
 * for the F1200 table.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace TurbineMeterConfiguration
{
    /// <summary>
    /// Every member is const or static, so the class is used without creating instances. Having no
    /// access modifier, it is internal to its assembly.
    /// </summary>
    class PipeSizes
    {
        /// <summary>
        /// Text put into all four label slots of CUSTOM_PIPE_ENTRY, so a custom selection shows the
        /// same word whichever label a caller reads.
        /// </summary>
        public const string CUSTOM_LABEL = "Custom";
        /// <summary>
        /// CalculateGaugeLength compares dataModel.PipeSelectionType against this value. A
        /// selection equal to 0 counts as custom: the empirical override branch is then skipped
        /// even if StandardPipeSelection asks for it, and the band-table calculation runs instead.
        /// </summary>
        public const int CUSTOM_PIPE_SELECTION = 0;
        /// <summary>
        /// One sixteenth of an inch. The fifth number in each band row is written as a multiple of
        /// it: ×1 = 0.0625, ×2 = 0.125, ×4 = 0.25, ×8 = 0.5, ×10 = 0.625, ×13 = 0.8125, and ×0
        /// gives 0. Changing this constant shifts every such band value at once.
        /// </summary>
        public const double GAUGE_LENGTH_RESOLUTION = 0.0625; //in

        /// <summary>
        /// Placeholder row with the same thirteen-argument shape as the rows of pipeSizes. All four
        /// text slots are "Custom", the first flag is true, every numeric slot is zero and the
        /// second flag is false. Because the field is static readonly, the reference cannot be
        /// swapped for another row after type initialisation.
        /// </summary>
        public static readonly PipeSizes_t CUSTOM_PIPE_ENTRY = new PipeSizes_t(CUSTOM_LABEL, CUSTOM_LABEL, CUSTOM_LABEL, CUSTOM_LABEL,
                                                                                true, 0.00, 0.00, 0.00, 0.00, 0.00, 0.00,false , 0.0);
        /// <summary>
        /// Sentinel returned only by UnusablePipeGaugeLengthCalculation. It differs from the 0 that
        /// CalculateGaugeLength returns when no band matches or the meter type is unknown. A caller
        /// can therefore tell "pipe too small for this series" (-1) apart from "nothing mapped"
        /// (0). It is private, so outside code sees only the value.
        /// </summary>
        private const double ILLEGAL_GAUGE_LENGTH = -1.0;

        /// <summary>
        /// Fixed kit lengths for the two meter series. For each series the hot-tap kit is longer
        /// than the standard kit: 11.220 − 9.821 = 1.399 for F1100, and 12.265 − 10.894 = 1.371 for
        /// F1200.
        /// </summary>
        public const double F1100_STANDARD_KIT_LENGTH = 9.821;
        /// <summary>
        /// Hot-tap counterpart of the F1100 standard kit length, 1.399 longer.
        /// </summary>
        public const double F1100_HOT_TAP_KIT_LENGTH = 11.220;
        /// <summary>
        /// Standard kit length for the F1200 series, 1.073 longer than the F1100 standard kit
        /// (10.894 − 9.821).
        /// </summary>
        public const double F1200_STANDARD_KIT_LENGTH = 10.894;
        /// <summary>
        /// Hot-tap counterpart of the F1200 standard kit length, 1.371 longer.
        /// </summary>
        public const double F1200_HOT_TAP_KIT_LENGTH = 12.265;

        /// <summary>
        /// Band table for the F1100 series. The first two numbers of each row bound a band of pipe
        /// inner diameter, starting from double.MinValue and ending at double.MaxValue, so any
        /// finite diameter falls in some row. The six small-pipe rows step the fifth number through
        /// multiples of GAUGE_LENGTH_RESOLUTION. The third number becomes 0.556 only for the Medium
        /// and Large rows, and the fourth stays 0.093 throughout. The sixth number is nonzero
        /// (8.013) only in the row that selects LargePipeGaugeLengthCalculation, the one method
        /// that reads constantInsertionLength. CalculateGaugeLength keeps the first matching row,
        /// so row order matters. Wrapping the array in ReadOnlyCollection means rows cannot be
        /// added, removed or replaced through this list.
        /// </summary>
        public static readonly IList<MeterLengthAdjustment_t> F1100_Adjustments = new ReadOnlyCollection<MeterLengthAdjustment_t> 
        (new[] {
                new MeterLengthAdjustment_t(double.MinValue, 1.83, 0.000, 0.093, GAUGE_LENGTH_RESOLUTION * 1.0, 0.000, SmallPipeGaugeLengthCalculation),
                new MeterLengthAdjustment_t( 1.83, 2.27, 0.000, 0.093, GAUGE_LENGTH_RESOLUTION * 2.0, 0.000, SmallPipeGaugeLengthCalculation),
                new MeterLengthAdjustment_t( 2.27, 2.77, 0.000, 0.093, GAUGE_LENGTH_RESOLUTION * 4.0, 0.000, SmallPipeGaugeLengthCalculation),
                new MeterLengthAdjustment_t( 2.77, 3.31, 0.000, 0.093, GAUGE_LENGTH_RESOLUTION * 8.0, 0.000, SmallPipeGaugeLengthCalculation),
                new MeterLengthAdjustment_t( 2.31, 3.79, 0.000, 0.093, GAUGE_LENGTH_RESOLUTION * 10.0,0.000, SmallPipeGaugeLengthCalculation),
                new MeterLengthAdjustment_t( 3.79, 4.50, 0.000, 0.093, GAUGE_LENGTH_RESOLUTION * 13.0,0.000, SmallPipeGaugeLengthCalculation),
                new MeterLengthAdjustment_t( 4.50, 24.30, 0.556,0.093, GAUGE_LENGTH_RESOLUTION * 0.0, 0.000, MediumPipeGaugeLengthCalculation),
                new MeterLengthAdjustment_t( 24.30, double.MaxValue, 0.556,0.093, GAUGE_LENGTH_RESOLUTION * 0.0, 8.013, LargePipeGaugeLengthCalculation)
        });

        /// <summary>
        /// Band table shared by the F1200 and F1220 series, following the switch in
        /// CalculateGaugeLength. Every diameter up to and including 2.25 maps to
        /// UnusablePipeGaugeLengthCalculation, so those pipes yield -1 instead of a length. Above
        /// that, two small-pipe bands cover (2.25, 3.79] and (3.79, 4.50], then a Medium band runs
        /// up to 24.30 and a Large band takes everything beyond. The fourth number is 0.150 except
        /// in the unusable row. The third is 1.184 only in the Medium and Large rows. The sixth is
        /// nonzero (8.012) only in the Large row. As with the F1100 table, the list is read-only
        /// and the first match wins.
        /// </summary>
        public static readonly IList<MeterLengthAdjustment_t> F1200_Adjustments = new ReadOnlyCollection<MeterLengthAdjustment_t>
        (new[] {
                new MeterLengthAdjustment_t(double.MinValue,  2.25, 0.000,0.000, GAUGE_LENGTH_RESOLUTION *  0.0, 0.000, UnusablePipeGaugeLengthCalculation),
                new MeterLengthAdjustment_t( 2.25,  3.79, 0.000,0.150, GAUGE_LENGTH_RESOLUTION *  1.0, 0.000, SmallPipeGaugeLengthCalculation),
                new MeterLengthAdjustment_t( 3.79,  4.50, 0.000,0.150, GAUGE_LENGTH_RESOLUTION *  2.0, 0.000, SmallPipeGaugeLengthCalculation),
                new MeterLengthAdjustment_t( 4.50,  24.30, 1.184,0.150, GAUGE_LENGTH_RESOLUTION *  2.0, 0.000, MediumPipeGaugeLengthCalculation),
                new MeterLengthAdjustment_t( 24.30, double.MaxValue, 1.184,0.150, GAUGE_LENGTH_RESOLUTION *  2.0, 8.012, LargePipeGaugeLengthCalculation)
        });

        public static readonly IList<PipeSizes_t> pipeSizes = new ReadOnlyCollection<PipeSizes_t>
        (new[]{
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"1/4"        ,false  , 0.250 , 0.375 ,    9.525 , 0.035	,  0.305	,   7.747    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"3/8"        ,false  , 0.375 , 0.500 ,   12.700 , 0.049	,  0.402	,  10.211    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"1/2"        ,false  , 0.500 , 0.625 ,   15.875 , 0.049	,  0.527	,  13.411    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"5/8"        ,false  , 0.625 , 0.750 ,   19.050 , 0.049	,  0.652	,  16.561    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"3/4"        ,false  , 0.750 , 0.875 ,   22.225 , 0.065	,  0.745	,  18.923    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"1"          ,false  , 1.000 , 1.125 ,   28.575 , 0.065	,  0.995	,  25.273    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"1 1/4"      ,true   , 1.250 , 1.375 ,   34.925 , 0.065	,  1.245	,  31.623    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"1 1/2"      ,true   , 1.500 , 1.625 ,   41.275 , 0.072	,  1.481	,  37.617    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"2"          ,true   , 2.000 , 2.125 ,   53.975 , 0.083	,  1.959	,  49.759    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"2 1/2"      ,true   , 2.500 , 2.625 ,   66.675 , 0.095	,  2.435	,  61.849    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"3"          ,true   , 3.000 , 3.125 ,   79.375 , 0.109	,  2.907	,  73.838    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"3 1/2"      ,true   , 3.500 , 3.625 ,   92.075 , 0.120	,  3.385	,  85.979    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"4"          ,true   , 4.000 , 4.125 ,  104.775 , 0.134	,  3.857	,  97.968    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"5"          ,true   , 5.000 , 5.125 ,  130.175 , 0.160	,  4.805	, 122.047    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"6"          ,true   , 6.000 , 6.125 ,  155.575 , 0.192	,  5.741	, 145.821    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"8"          ,true   , 8.000 , 8.125 ,  206.375 , 0.271	,  7.583	, 192.608    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"10"         ,false  ,10.000 ,10.125 ,  257.175 , 0.338	,  9.449	, 240.005    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type K"      , "    " ,"12"         ,false  ,12.000 ,12.125 ,  307.975 , 0.405	, 11.315	, 287.401    , false , 0.0 ),


    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"1/4"        ,false  , 0.250 , 0.375 ,    9.525 , 0.030	,  0.315	,   8.001    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"3/8"        ,false  , 0.375 , 0.500 ,   12.700 , 0.035	,  0.430	,  10.922    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"1/2"        ,false  , 0.500 , 0.625 ,   15.875 , 0.040	,  0.545	,  13.843    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"5/8"        ,false  , 0.625 , 0.750 ,   19.050 , 0.042	,  0.666	,  16.916    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"3/4"        ,false  , 0.750 , 0.875 ,   22.225 , 0.045	,  0.785	,  19.939    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"1"          ,false  , 1.000 , 1.125 ,   28.575 , 0.050	,  1.025	,  26.035    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"1 1/4"      ,true   , 1.250 , 1.375 ,   34.925 , 0.055	,  1.265	,  32.131    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"1 1/2"      ,true   , 1.500 , 1.625 ,   41.275 , 0.060	,  1.505	,  38.227    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"2"          ,true   , 2.000 , 2.125 ,   53.975 , 0.070	,  1.985	,  50.419    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"2 1/2"      ,true   , 2.500 , 2.625 ,   66.675 , 0.080	,  2.465	,  62.611    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"3"          ,true   , 3.000 , 3.125 ,   79.375 , 0.090	,  2.945	,  74.803    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"3 1/2"      ,true   , 3.500 , 3.625 ,   92.075 , 0.100	,  3.425	,  86.995    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"4"          ,true   , 4.000 , 4.125 ,  104.775 , 0.110	,  3.905	,  99.187    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"5"          ,true   , 5.000 , 5.125 ,  130.175 , 0.125	,  4.875	, 123.825    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"6"          ,true   , 6.000 , 6.125 ,  155.575 , 0.140	,  5.845	, 148.463    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"8"          ,true   , 8.000 , 8.125 ,  206.375 , 0.200	,  7.725	, 196.215    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"10"         ,false  ,10.000 ,10.125 ,  257.175 , 0.250	,  9.625	, 244.475    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type L"      , "    " ,"12"         ,false  ,12.000 ,12.125 ,  307.975 , 0.280	, 11.565	, 293.751    , false , 0.0 ),

    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"1/4"       ,false  , 0.250, 0.375 ,   9.525 , 0.025	,  0.325	,   8.255    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"3/8"       ,false  , 0.375, 0.500 ,  12.700 , 0.025	,  0.450	,  11.430    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"1/2"       ,false  , 0.500, 0.625 ,  15.875 , 0.028	,  0.569	,  14.453    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"5/8"       ,false  , 0.625, 0.750 ,  19.050 , 0.030	,  0.690	,  17.526    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"3/4"       ,false  , 0.750, 0.875 ,  22.225 , 0.032	,  0.811	,  20.599    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"1"         ,true   , 1.000, 1.125 ,  28.575 , 0.035	,  1.055	,  26.797    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"1 1/4"     ,true   , 1.250, 1.375 ,  34.925 , 0.042	,  1.291	,  32.791    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"1 1/2"     ,true   , 1.500, 1.625 ,  41.275 , 0.049	,  1.527	,  38.786    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"2"         ,true   , 2.000, 2.125 ,  53.975 , 0.058	,  2.009	,  51.029    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"2 1/2"     ,true   , 2.500, 2.625 ,  66.675 , 0.065	,  2.495	,  63.373    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"3"         ,true   , 3.000, 3.125 ,  79.375 , 0.072	,  2.981	,  75.717    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"3 1/2"     ,true   , 3.500, 3.625 ,  92.075 , 0.083	,  3.459	,  87.859    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"4"         ,true   , 4.000, 4.125 , 104.775 , 0.095	,  3.935	,  99.949    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"5"         ,true   , 5.000, 5.125 , 130.175 , 0.109	,  4.907	, 124.638    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"6"         ,true   , 6.000, 6.125 , 155.575 , 0.122	,  5.881	, 149.377    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"8"         ,true   , 8.000, 8.125 , 206.375 , 0.170	,  7.785	, 197.739    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"10"        ,false  ,10.000,10.125 , 257.175 , 0.212	,  9.701	, 246.405    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type M" ,"    " ,"12"        ,false  ,12.000,12.125 , 307.975 , 0.254	, 11.617	, 295.072    , false , 0.0 ),

    new PipeSizes_t(        "Copper"        , "Type DWV"    , "    ", "1 1/4"      ,false  , 1.250 , 1.375 ,  34.925 , 0.040	,  1.295	,  32.893    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type DWV"    , "    ", "1 1/2"      ,false  , 1.500 , 1.625 ,  41.275 , 0.042	,  1.541	,  39.141    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type DWV"    , "    ", "2"          ,false  , 2.000 , 2.125 ,  53.975 , 0.042	,  2.041	,  51.841    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type DWV"    , "    ", "3"          ,false  , 3.000 , 3.125 ,  79.375 , 0.045	,  3.035	,  77.089    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type DWV"    , "    ", "4"          ,false  , 4.000 , 4.125 , 104.775 , 0.058	,  4.009	, 101.829    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type DWV"    , "    ", "5"          ,false  , 5.000 , 5.125 , 130.175 , 0.072	,  4.981	, 126.517    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type DWV"    , "    ", "6"          ,false  , 6.000 , 6.125 , 155.575 , 0.083	,  5.959	, 151.359    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type DWV"    , "    ", "8"          ,false  , 8.000 , 8.125 , 206.375 , 0.109	,  7.907	, 200.838    , false , 0.0 ),

    new PipeSizes_t(        "Copper"        , "Tee 1.5"     , "    ", "1"          , true  , 1.000 , 0.000 ,   0.000 , 0.000	,  0.000	,   0.000    , true  , 1.3125 ),
    new PipeSizes_t(        "Copper"        , "Tee 1.5"     , "    ", "1 1/4"      , true  , 1.250 , 0.000 ,   0.000 , 0.000	,  0.000	,   0.000    , true  , 1.3750 ),

    new PipeSizes_t(        "Copper"        , "Tee"     , "    ", "1 1/2"      ,true   , 1.500 , 0.000 ,   0.000 , 0.000	,  0.000	,   0.000    , true  , 1.5000 ),
    new PipeSizes_t(        "Copper"        , "Tee"     , "    ", "2"          ,true   , 2.000 , 2.315 ,   0.000 , 0.116	,  2.083	,   0.000    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Tee"     , "    ", "2 1/2"      ,true   , 2.500 , 2.825 ,   0.000 , 0.1075	,  2.610	,   0.000    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Tee"     , "    ", "3"          ,true   , 3.000 , 3.325 ,   0.000 , 0.1165	,  3.092	,   0.000    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Tee"     , "    ", "4"          ,true   , 4.000 , 4.425 ,   0.000 , 0.2295	,  3.966	,   0.000    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Tee"     , "    ", "5"          ,false  , 5.000 , 0.000 ,   0.000 , 0.000	,  0.000	,   0.000    , true  , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Tee"     , "    ", "6"          ,false  , 6.000 , 0.000 ,   0.000 , 0.000	,  0.000	,   0.000    , true  , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Tee"     , "    ", "8"          ,false  , 8.000 , 0.000 ,   0.000 , 0.000	,  0.000	,   0.000    , true  , 0.0 ),

    new PipeSizes_t(        "Copper"        , "Type X"   , "   6"           , "1/8"         ,false  , 0.250 , 0.236 ,       6.000 , 0.024	,  0.189	,  4.800    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type X"   , "   8"           , "1/4"         ,false  , 0.375 , 0.315 ,       8.000 , 0.024	,  0.268	,  6.800    , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type X"   , "  12"           , "1/2"         ,false  , 0.500 , 0.472 ,      12.000 , 0.024	,  0.425	,  10.800   , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type X"   , "  22"           , "7/8"         ,false  , 0.750 , 0.866 ,      55.000 , 0.065	,  0.795	,  20.200   , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type X"   , "  28"           , ""            ,false  , 1.000 , 1.102 ,      28.000 , 0.065	,  1.032	,  26.200   , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type X"   , "  35"           , "1 1/4"       , true  , 1.250 , 1.378 ,      35.000 , 0.065	,  1.284	,  32.600   , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type X"   , "  42"           , "1 1/2"       , true  , 1.500 , 1.654 ,      42.000 , 0.072	,  1.559	,  39.600   , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type X"   , "  54"           , "2"           , true  , 2.000 , 2.126 ,      54.000 , 0.083	,  2.032	,  51.700   , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type X"   , "  67"           , "2 1/2"       , true  , 2.500 , 2.648 ,      67.000 , 0.095	,  2.543	,  64.600   , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type X"   ,"76.1"           , "3"           , true  , 3.000 , 3.000 ,      76.200 , 0.109	,  2.882	,  73.200   , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type X"   ," 108"           , "4"           , true  , 4.000 , 4.256 ,     108.100 , 0.134	,  4.138	, 105.100   , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type X"   ," 133"           , "5"           , true  , 5.000 , 5.252 ,     133.400 , 0.160	,  5.134	, 130.400   , false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type X"   ," 159"           , "6"           , true  , 6.000 , 6.276 ,     159.400 , 0.192	,  6.118	, 155.400   , false , 0.0 ),

    new PipeSizes_t(        "Copper"        , "Type Y"   , "   6"           , "1/8"         ,false  , 0.250 , 0.236 ,       6.000 , 0.031  ,      0.173 ,        4.400, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Y"   , "   8"           , "1/4"         ,false  , 0.375 , 0.315 ,       8.000 , 0.031  ,      0.252 ,        6.400, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Y"   , "  12"           , "1/2"         ,false  , 0.500 , 0.472 ,      12.000 , 0.031  ,      0.409 ,       10.400, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Y"   , "  22"           , "7/8"         ,false  , 0.750 , 0.866 ,      55.000 , 0.035  ,      0.772 ,       19.600, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Y"   , "  28"           , ""            ,false  , 1.000 , 1.102 ,      28.000 , 0.059  ,      1.008 ,       25.600, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Y"   , "  35"           , "1 1/4"       , true  , 1.250 , 1.378 ,      35.000 , 0.059  ,      1.260 ,       32.000, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Y"   , "  42"           , "1 1/2"       , true  , 1.500 , 1.654 ,      42.000 , 0.059  ,      1.535 ,       39.000, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Y"   , "  54"           , "2"           , true  , 2.000 , 2.126 ,      54.000 , 0.059  ,      1.968 ,       50.000, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Y"   , "  67"           , "2 1/2"       , true  , 2.500 , 2.648 ,      67.000 , 0.059  ,      2.480 ,       63.000, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Y"   ,"76.1"           , "3"           , true  , 3.000 , 3.000 ,      76.200 , 0.078  ,      2.842 ,       72.200, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Y"   ," 108"           , "4"           , true  , 4.000 , 4.256 ,     108.100 , 0.078  ,      4.098 ,      104.100, false , 0.0 ),

    new PipeSizes_t(        "Copper"        , "Type Z"   , "   6"           , "1/8"         ,false  , 0.250 , 0.236 ,       6.000 , 0.020  ,      0.197 ,         5.00, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Z"   , "   8"           , "1/4"         ,false  , 0.375 , 0.315 ,       8.000 , 0.020  ,      0.276 ,         7.00, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Z"   , "  12"           , "1/2"         ,false  , 0.500 , 0.472 ,      12.000 , 0.020  ,      0.433 ,        11.00, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Z"   , "  22"           , "7/8"         ,false  , 0.750 , 0.866 ,      55.000 , 0.024  ,      0.819 ,        20.80, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Z"   , "  28"           , ""            ,false  , 1.000 , 1.102 ,      28.000 , 0.024  ,      1.055 ,        26.80, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Z"   , "  35"           , "1 1/4"       , true  , 1.250 , 1.378 ,      35.000 , 0.028  ,      1.323 ,        33.60, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Z"   , "  42"           , "1 1/2"       , true  , 1.500 , 1.654 ,      42.000 , 0.031  ,      1.591 ,        40.40, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Z"   , "  54"           , "2"           , true  , 2.000 , 2.126 ,      54.000 , 0.035  ,      2.055 ,        52.20, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Z"   , "  67"           , "2 1/2"       , true  , 2.500 , 2.648 ,      67.000 , 0.039  ,      2.559 ,        65.00, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Z"   ,"76.1"           , "3"           , true  , 3.000 , 3.000 ,      76.200 , 0.047  ,      2.905 ,        73.80, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Z"   ," 108"           , "4"           , true  , 4.000 , 4.256 ,     108.100 , 0.047  ,      4.161 ,       105.70, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Z"   ," 133"           , "5"           , true  , 5.000 , 5.252 ,     133.400 , 0.059  ,      5.134 ,       130.40, false , 0.0 ),
    new PipeSizes_t(        "Copper"        , "Type Z"   ," 159"           , "6"           , true  , 6.000 , 6.276 ,     159.400 , 0.059  ,      6.158 ,       156.40, false , 0.0 ),
 
    new PipeSizes_t(        "PVC"   ,   "Standard"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.049	,  0.442	,   11.227    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.049	,  0.577	,   14.656    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.065	,  0.710	,   18.034    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.065	,  0.920	,   23.368    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.065	,  1.185	,   30.099    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.065	,  1.530	,   38.862    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.065	,  1.770	,   44.958    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.055	,  2.265	,   57.531    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.083	,  2.709	,   68.809    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ,"  80" ,      "3" ,false ,  3     ,  3.5 ,  79.375 ,  0.083	,  3.334	,   84.684    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.083	,  3.834	,   97.384    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 100" ,      "4" ,false ,  4     ,  4.5 ,  114.3 ,  0.083	,  4.334	,   110.084    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 125" ,      "5" ,false ,  5     ,  5.563 ,  141.3 ,  0.109	,  5.345	,   135.763    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 150" ,      "6" ,false ,  6     ,  6.625 ,  168.275 ,  0.109	,  6.407	,   162.738    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.109	,  8.407	,   213.538    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.134	, 10.482	,   266.243    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 300" ,      "12" ,true  ,  12    ,  12.750 ,  323.85 ,  0.375	, 12.000	,   304.8    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 350" ,      "14" ,true  ,  14    ,  14 ,  355.6 ,  0.375	, 13.250	,   336.55    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 400" ,      "16" ,true  ,  16    ,  16 ,  406.4 ,  0.375	, 15.250	,   387.35    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 450" ,      "18" ,true  ,  18    ,  18 ,  457.2 ,  0.375	, 17.250	,   438.15    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 500" ,      "20" ,true  ,  20    ,  20 ,  508 ,  0.375	, 19.250	,   488.95    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 550" ,      "22" ,true  ,  22    ,  22 ,  558.800 ,  0.375	, 21.250	,   539.75    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 600" ,      "24" ,true  ,  24    ,  24 ,  609.600 ,  0.375	, 23.250	,  590.55    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 650" ,      "26" ,true  ,  26    ,  26 ,  660.400 ,  0.375	, 25.250	,   641.35    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 700" ,      "28" ,true  ,  28    ,  28 ,  711.200 ,  0.375	, 27.250	,   692.15    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 750" ,      "30" ,true  ,  30    ,  30 ,  762.000 ,  0.375	, 29.250	,   742.95    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 800" ,      "32" ,true  ,  32    ,  32 ,  812.800 ,  0.375	, 31.250	,   793.75    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 850" ,      "34" ,true  ,  34    ,  34 ,  863.600 ,  0.375	, 33.250	,   844.55    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ," 900" ,      "36" ,true  ,  36    ,  36 ,  914.400 ,  0.375	, 35.250	,   895.35    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Standard"  ,"1050" ,      "42" ,true  ,  42    ,  42 ,  1066.8 ,  0.375	, 41.250	,   1047.75    , false , 0.0 ),

    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.049	,  0.442	,   11.227    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.049	,  0.577	,   14.656    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.065	,  0.710	,   18.034    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.065	,  0.920	,   23.368    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.065	,  1.185	,   30.099    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.065	,  1.530	,   38.862    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.065	,  1.770	,   44.958    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.055	,  2.265	,   57.531    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.083	,  2.709	,   68.809    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ,"  80" ,      "3" ,false ,  3     ,  3.5 ,  79.375 ,  0.083	,  3.334	,   84.684    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.083	,  3.834	,   97.384    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ," 100" ,      "4" ,false ,  4     ,  4.5 ,  114.3 ,  0.083	,  4.334	,   110.084    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ," 125" ,      "5" ,false ,  5     ,  5.563 ,  141.3 ,  0.109	,  5.345	,   135.763    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ," 150" ,      "6" ,false ,  6     ,  6.625 ,  168.275 ,  0.109	,  6.407	,   162.738    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.109	,  8.407	,   213.538    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.134	, 10.482	,   266.243    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.165	, 12.420	,   315.468    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ," 350" ,      "14" ,false ,  14    ,  14 ,  355.6 ,  0.165	, 13.670	,   347.218    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.4 ,  0.165	, 15.670	,   398.018    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.2 ,  0.165	, 17.670	,   448.818    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508.000 ,  0.188	, 19.624	,   498.450    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ," 550" ,      "22" ,false ,  22    ,  22 ,  558.8 ,  0.218	, 21.564	,   547.726    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 5"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.6 ,  0.218	, 23.564	,   598.526    , false , 0.0 ),

    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.065	,  0.410	,   10.414    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.065	,  0.545	,   13.843    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.083	,  0.674	,   17.120    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.083	,  0.884	,   22.454    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.109	,  1.097	,   27.864    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.109	,  1.442	,   36.627    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.109	,  1.682	,   42.723    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.109	,  2.157	,   54.788    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.120	,  2.635	,   66.929    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ,"  80" ,      "3" ,false ,  3     ,  3.5 ,  79.375 ,  0.120	,  3.260	,   82.804    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.120	,  3.760	,   95.504    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ," 100" ,      "4" ,false ,  4     ,  4.5 ,  114.3 ,  0.120	,  4.260	,   108.204    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ," 125" ,      "5" ,false ,  5     ,  5.563 ,  141.3 ,  0.134	,  5.295	,   134.493    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ," 150" ,      "6" ,false ,  6     ,  6.625 ,  168.275 ,  0.134	,  6.357	,   161.468    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.148	,  8.329	,   211.557    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.165	, 10.420	,   264.668    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.180	, 12.390	,   314.706    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ," 350" ,      "14" ,false ,  14    ,  14 ,  355.6 ,  0.188	, 13.624	,   346.050    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.4 ,  0.188	, 15.624	,   396.850    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.2 ,  0.188	, 17.624	,   447.650    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508.0 ,  0.218	, 19.564	,   496.926    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ," 550" ,      "22" ,false ,  22    ,  22 ,  558.8 ,  0.250	, 21.500	,   546.1    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 10"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.6 ,  0.250	, 23.500	,    596.9    , false , 0.0 ),

    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.065	,  0.410	,   10.414    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.065	,  0.545	,   13.843    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.083	,  0.674	,   17.120    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.083	,  0.884	,   22.454    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.109	,  1.097	,   27.864    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.109	,  1.442	,   36.627    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.109	,  1.682	,   42.723    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.109	,  2.157	,   54.788    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.120	,  2.635	,   66.929    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ,"  80" ,      "3" ,false ,  3     ,  3.500 ,  79.375 ,  0.120	,  3.26	,   82.804    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4.000 ,  101.6 ,  0.120	,  3.760	,   95.504    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.250	, 8.125	,   206.375    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.250	, 10.25	,   260.350    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.250	, 12.25	,   311.15    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ," 350" ,      "14" ,false ,  14    ,  14.00 ,  355.600 ,  0.312	, 13.376	,   339.750    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.400 ,  0.312	, 15.376	,   390.550    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.200 ,  0.312	, 17.376	,   441.350    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508 ,  0.375	, 19.25	,   488.95    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ," 550" ,      "22" ,false ,  22    ,  22 ,  558.800 ,  0.375	, 21.25	,   539.75    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 20"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.600 ,  0.375	, 23.25	,   590.55    , false , 0.0 ),

    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.073	,  0.394	,   10.008    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.073	,  0.529	,   13.437    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.095	,  0.650	,   16.510    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.095	,  0.860	,   21.844    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.114	,  1.087	,   27.610    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.117	,  1.426	,   36.220    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.125	,  1.650	,   41.910    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.225	,  1.925	,   48.895    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.188	,  2.499	,   63.475    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ,"  80" ,      "3" ,false ,  3     ,  3.500 ,  79.375 ,  0.188	,  3.124	,   79.350    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4.000 ,  101.6 ,  0.188	,  3.624	,   92.050    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.277	, 8.071	,   205.003    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.307	, 10.136	,   257.454    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.330	, 12.090	,   307.086    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ," 350" ,      "14" ,false ,  14.00 ,  14.00 ,  355.600 ,  0.375	, 13.250	,   336.55    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.400 ,  0.375	, 15.250	,   387.35    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.200 ,  0.437	, 17.126	,   435.000    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508 ,  0.500	, 19	,   482.6    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ," 550" ,      "22" ,false ,  22    ,  22 ,  558.800 ,  0.562	, 20.876	,   530.250    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 30"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.600 ,  0.562	, 22.876	,   581.050    , false , 0.0 ),

    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.088	,  0.364	,    9.246    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.091	,  0.493	,   12.522    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.109	,  0.622	,   15.799    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.113	,  0.824	,   20.930    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.133	,  1.049	,   26.645    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ,"  32" ,      "1 1/4" , true ,  1.25   ,  1.66 , 34.925 ,  0.140	,  1.380	,   35.052    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ,"  40" ,      "1 1/2" , true ,  1.5    ,  1.9 ,  41.275 ,  0.145	,  1.610	,   40.894    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ,"  50" ,      "2"    , true ,  2     ,  2.375 ,  53.975 ,  0.154	,  2.067	,   52.502    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ,"  65" ,      "2 1/2" , true ,  2.5    ,  2.875 , 66.675 ,  0.203	,  2.469	,   62.713    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ,"  80" ,      "3" , true ,  3     ,  3.5 ,  79.375 ,  0.216	,  3.068	,   77.927    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ,"  90" ,      "3 1/2" , true ,  3.5    ,  4   ,  101.6 ,  0.226	,  3.548	,   90.119    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ," 100" ,      "4" , true ,  4     ,  4.5 ,  114.3 ,  0.237	,  4.026	,   102.260    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ," 125" ,      "5" , true ,  5     ,  5.563 ,  141.3 ,  0.258	,  5.047	,   128.194    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ," 150" ,      "6" , true ,  6     ,  6.625 ,  168.275 ,  0.280	,  6.065	,   154.051    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ," 200" ,      "8" , true ,  8     ,  8.625 ,  219.075 ,  0.322	, 7.981	,   202.717    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ," 250" ,      "10" , true ,  10    ,  10.750 ,  273.050 ,  0.365	, 10.020	,   254.508    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ," 300" ,      "12" , true ,  12    ,  12.750 ,  323.850 ,  0.406	, 11.938	,   303.225    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ," 350" ,      "14" , true ,  14    ,  14 ,  355.600 ,  0.437	, 13.126	,   333.400    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ," 400" ,      "16" , true ,  16    ,  16 ,  406.400 ,  0.500	, 15	,   381    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ," 450" ,      "18" , true ,  18    ,  18 ,  457.200 ,  0.562	, 16.876	,   428.650    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ," 500" ,      "20" , true ,  20    ,  20 ,  508 ,  0.593	, 18.814	,   477.876    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 40"  ," 600" ,      "24" , true ,  24    ,  24 ,  609.600 ,  0.687	, 22.626	,    574.700   , false , 0.0 ),

    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ,"  15" ,      "1/2" ,false ,  0.5   ,  0.84 ,   21.336 ,  0.147	,  0.546	,   13.868    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ,"  20" ,      "3/4" ,false ,  0.75  ,  1.05 ,   26.670 ,  0.154	,  0.742	,   18.847    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ,"  25" ,      "1"   ,false ,  1     ,  1.315 ,  33.401 ,  0.179	,  0.957	,   24.308    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ,"  32" ,      "1 1/4" , true ,  1.25  ,  1.660 , 42.164 ,  0.191	,  1.278	,   32.461    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ,"  40" ,      "1 1/2" , true ,  1.5   ,  1.900 ,  48.260 ,  0.200	,  1.500	,   38.100    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ,"  50" ,      "2"    , true ,  2     ,  2.375 ,  60.325 ,  0.218	,  1.939	,   49.251    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ,"  65" ,      "2 1/2" , true ,  2.5   ,  2.875 , 73.025 ,  0.276	,  2.323	,   59.004    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ,"  80" ,      "3" , true ,  3     ,  3.500 ,  88.900 ,  0.300	,  2.900	,   73.660    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ," 100" ,      "4" , true ,  4     ,  4.500 ,  114.300 ,  0.337	,  3.826	,   97.180    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ," 125" ,      "5" , true ,  5     ,  5.563 ,  141.300 ,  0.375	,  4.813	,   122.250    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ," 150" ,      "6" , true ,  6     ,  6.625 ,  168.275 ,  0.432	,  5.761	,   146.329    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ," 200" ,      "8" , true ,  8     ,  8.625 ,  219.075 ,  0.500	,  7.625	,   193.675    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ," 250" ,      "10" , true ,  10   ,  10.750 ,  273.050 ,  0.593	,  9.564	,   242.926    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ," 300" ,      "12" , true ,  12   ,  12.750 ,  323.850 ,  0.687	, 11.376	,   288.950    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ," 350" ,      "14" , true ,  14.00  ,  14.00 ,  355.600 ,  0.75	, 12.500	,   317.500    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ," 400" ,      "16" , true ,  16   ,  16 ,  406.400 ,  0.843	, 14.314	,   363.576    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ," 450" ,      "18" , true ,  18   ,  18 ,  457.200 ,  0.937	, 16.126	,   409.600    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ," 500" ,      "20" , true ,  20   ,  20 ,  508 ,  1.031	, 17.938	,   455.625    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ," 550" ,      "22" , true ,  22   ,  22 ,  558.800 ,  1.125	, 19.750	,   501.650    , false , 0.0 ),
    new PipeSizes_t(        "PVC"   ,   "Schedule 80"  ," 600" ,      "24" , true ,  24   ,  24 ,  609.600 ,  1.218	, 21.564	,   547.726    , false , 0.0 ),

    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.049	,  0.442	,   11.227    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.049	,  0.577	,   14.656    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.065	,  0.710	,   18.034    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.065	,  0.920	,   23.368    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.065	,  1.185	,   30.099    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.065	,  1.530	,   38.862    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.065	,  1.770	,   44.958    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.055	,  2.265	,   57.531    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.083	,  2.709	,   68.809    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ,"  80" ,      "3" ,false ,  3     ,  3.500 ,  79.375 ,  0.083	,  3.334	,   84.684    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.083	,  3.834	,   97.384    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 100" ,      "4" ,false ,  4     ,  4.500 ,  114.3 ,  0.083	,  4.334	,   110.084    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 125" ,      "5" ,false ,  5     ,  5.563 ,  141.3 ,  0.109	,  5.345	,   135.763    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 150" ,      "6" ,false ,  6     ,  6.625 ,  168.275 ,  0.109	,  6.407	,   162.738    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.109	,  8.407	,   213.538    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.134	, 10.482	,   266.243    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 300" ,      "12" ,true ,  12    ,  12.750 ,  323.85 ,  0.375	, 12.000	,   304.8    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 350" ,      "14" ,true ,  14    ,  14 ,  355.6 ,  0.375	, 13.250	,   336.55    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 400" ,      "16" ,true ,  16    ,  16 ,  406.4 ,  0.375	, 15.250	,   387.35    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 450" ,      "18" ,true ,  18    ,  18 ,  457.2 ,  0.375	, 17.250	,   438.15    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 500" ,      "20" ,true ,  20    ,  20 ,  508 ,  0.375	, 19.250	,   488.95    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 550" ,      "22" ,true ,  22    ,  22 ,  558.800 ,  0.375	, 21.250	,   539.75    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 600" ,      "24" ,true ,  24    ,  24 ,  609.600 ,  0.375	, 23.250	,  590.55    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 650" ,      "26" ,true ,  26    ,  26 ,  660.400 ,  0.375	, 25.250	,   641.35    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 700" ,      "28" ,true ,  28    ,  28 ,  711.200 ,  0.375	, 27.250	,   692.15    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 750" ,      "30" ,true ,  30    ,  30 ,  762.000 ,  0.375	, 29.250	,   742.95    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 800" ,      "32" ,true ,  32    ,  32 ,  812.800 ,  0.375	, 31.250	,   793.75    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 850" ,      "34" ,true ,  34    ,  34 ,  863.600 ,  0.375	, 33.250	,   844.55    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ," 900" ,      "36" ,true ,  36    ,  36 ,  914.400 ,  0.375	, 35.250	,   895.35    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Standard"  ,"1050" ,      "42" ,true ,  42    ,  42 ,  1066.8 ,  0.375	, 41.250	,   1047.75    , false , 0.0 ),

    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.049	,  0.442	,   11.227    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.049	,  0.577	,   14.656    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.065	,  0.710	,   18.034    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.065	,  0.920	,   23.368    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.065	,  1.185	,   30.099    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.065	,  1.530	,   38.862    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.065	,  1.770	,   44.958    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.055	,  2.265	,   57.531    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.083	,  2.709	,   68.809    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ,"  80" ,      "3" ,false ,  3     ,  3.500 ,  79.375 ,  0.083	,  3.334	,   84.684    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.083	,  3.834	,   97.384    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ," 100" ,      "4" ,false ,  4     ,  4.500 ,  114.3 ,  0.083	,  4.334	,   110.084    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ," 125" ,      "5" ,false ,  5     ,  5.563 ,  141.3 ,  0.109	,  5.345	,   135.763    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ," 150" ,      "6" ,false ,  6     ,  6.625 ,  168.275 ,  0.109	,  6.407	,   162.738    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.109	,  8.407	,   213.538    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.134	, 10.482	,   266.243    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.165	, 12.420	,   315.468    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ," 350" ,      "14" ,false ,  14    ,  14 ,  355.6 ,  0.165	, 13.670	,   347.218    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.4 ,  0.165	, 15.670	,   398.018    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.2 ,  0.165	, 17.670	,   448.818    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508.000 ,  0.188	, 19.624	,   498.450    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ," 550" ,      "22" ,false ,  22    ,  22 ,  558.8 ,  0.218	, 21.564	,   547.726    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 5"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.6 ,  0.218	, 23.564	,   598.526    , false , 0.0 ),

    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.065	,  0.410	,   10.414    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.065	,  0.545	,   13.843    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.083	,  0.674	,   17.120    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.083	,  0.884	,   22.454    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.109	,  1.097	,   27.864    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.109	,  1.442	,   36.627    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.109	,  1.682	,   42.723    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.109	,  2.157	,   54.788    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.120	,  2.635	,   66.929    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ,"  80" ,      "3" ,false ,  3     ,  3.5 ,  79.375 ,  0.120	,  3.260	,   82.804    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.120	,  3.760	,    95.504   , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ," 100" ,      "4" ,false ,  4     ,  4.5 ,  114.3 ,  0.120	,  4.260	,   108.204    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ," 125" ,      "5" ,false ,  5     ,  5.563 ,  141.3 ,  0.134	,  5.295	,   134.493    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ," 150" ,      "6" ,false ,  6     ,  6.625 ,  168.275 ,  0.134	,  6.357	,   161.468    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.148	,  8.329	,   211.557    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.165	, 10.42	,   264.668    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.180	, 12.39	,   314.706    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ," 350" ,      "14" ,false ,  14    ,  14 ,  355.6 ,  0.188	, 13.624	,   346.050    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.4 ,  0.188	, 15.624	,   396.850    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.2 ,  0.188	, 17.624	,   447.650    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508 ,  0.218	, 19.564	,   496.926    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ," 550" ,      "22" ,false ,  22    ,  22 ,  558.800 ,  0.250	, 21.5	,   546.1    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 10"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.600 ,  0.250	, 23.500	,   596.9    , false , 0.0 ),

    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ,"  15" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.065	,  0.410	,   10.414    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ,"  20" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.065	,  0.545	,   13.843    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ,"  25" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.083	,  0.674	,   17.120    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ,"  32" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.083	,  0.884	,   22.454    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ,"  40" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.109	,  1.097	,   27.864    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ,"  50" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.109	,  1.442	,   36.627    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ,"  65" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.109	,  1.682	,   42.723    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ,"  80" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.109	,  2.157	,   54.788    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ," 100" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.120	,  2.635	,   66.929    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ," 125" ,      "3" ,false ,  3     ,  3.5 ,  79.375 ,  0.120	,  3.260	,   82.804    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ," 150" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.120	,  3.760	,   95.504    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.250	,  8.125	,   206.375    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.250	, 10.25	,   260.35    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.250	, 12.25	,   311.15    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ," 350" ,      "14" ,false ,  14    ,  14.00 ,  355.600 ,  0.312	, 13.376	,   339.750    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.400 ,  0.312	, 15.376	,   390.550    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.200 ,  0.312	, 17.376	,   441.350    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508 ,  0.375	, 19.25	,   488.95    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ," 550" ,      "22" ,false ,  22    ,  22 ,  558.800 ,  0.375	, 21.250	,   539.75    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 20"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.600 ,  0.375	, 23.25	,   590.55    , false , 0.0 ),

    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ,"  15" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.073	,  0.394	,   10.008    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ,"  20" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.073	,  0.529	,   13.437    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ,"  25" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.095	,  0.650	,   16.510    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ,"  32" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.095	,  0.860	,   21.844    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ,"  40" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.114	,  1.087	,   27.610    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ,"  50" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.117	,  1.426	,   36.220    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ,"  65" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.125	,  1.65,	   41.910    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ,"  80" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.225	,  1.925	,   48.895    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ," 100" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.188	,  2.499	,   63.475    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ," 125" ,      "3" ,false ,  3     ,  3.5 ,  79.375 ,  0.188	,  3.124	,   79.350    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ," 150" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.188	,  3.624	,   92.050    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.277	,  8.071	,   205.003    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.307	, 10.136	,   257.454    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.330	, 12.090	,   307.086    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ," 350" ,      "14" ,false ,  14.00 ,  14.00 ,  355.600 ,  0.375	, 13.25	,   336.55    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.400 ,  0.375	, 15.25	,   387.35    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.200 ,  0.437	, 17.126	,   435.000    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508 ,  0.500	, 19	,   482.6    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ," 550" ,      "22" ,false ,  22    ,  22 ,  558.800 ,  0.562	, 20.876	,   530.250    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 30"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.600 ,  0.562	, 22.876	,    581.050   , false , 0.0 ),

    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ,"  8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.088	,  0.364	,    9.246    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.091	,  0.493	,   12.522    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.109	,  0.622	,   15.799    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.113	,  0.824	,   20.930    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.133	,  1.049	,   26.645    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 32" ,      "1 1/4" , true ,  1.25   ,  1.66 , 34.925 ,  0.140	,  1.380	,   35.052    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 40" ,      "1 1/2" , true ,  1.5    ,  1.9 ,  41.275 ,  0.145	,  1.610	,   40.894    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 50" ,      "2"    , true ,  2     ,  2.375 ,  53.975 ,  0.154	,  2.067	,   52.502    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 65" ,      "2 1/2" , true ,  2.5    ,  2.875 , 66.675 ,  0.203	,  2.469	,   62.713    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 80" ,      "3" , true ,  3     ,  3.500 ,  79.375 ,  0.216	,  3.068	,   77.927    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 90" ,      "3 1/2" , true ,  3.5    ,  4   ,  101.6 ,  0.226	,  3.548	,   90.119    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 100" ,      "4" , true ,  4     ,  4.5 ,  114.3 ,  0.237	,  4.026	,   102.260    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 125" ,      "5" , true ,  5     ,  5.563 ,  141.3 ,  0.258	,  5.047	,   128.194    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 150" ,      "6" , true ,  6     ,  6.625 ,  168.275 ,  0.280	,  6.065	,   154.051    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 200" ,      "8" , true ,  8     ,  8.625 ,  219.075 ,  0.322	, 7.981	,   202.717    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 250" ,      "10" , true ,  10    ,  10.750 ,  273.050 ,  0.365	, 10.020	,   254.508    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 300" ,      "12" , true ,  12    ,  12.750 ,  323.850 ,  0.406	, 11.938	,   303.225    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 350" ,      "14" , true ,  14    ,  14 ,  355.600 ,  0.437	, 13.126	,   333.400    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 400" ,      "16" , true ,  16    ,  16 ,  406.400 ,  0.500	, 15	,   381    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 450" ,      "18" , true ,  18    ,  18 ,  457.200 ,  0.562	, 16.876	,   428.650    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 500" ,      "20" , true ,  20    ,  20 ,  508 ,  0.593	, 18.814	,   477.876    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 40"  ," 600" ,      "24" , true ,  24    ,  24 ,  609.600 ,  0.687	, 22.626	,    574.700   , false , 0.0 ),

    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ,"  15" ,      "1/2" ,false ,  0.5   ,  0.84 ,   21.336 ,  0.147	,  0.546	,   13.868    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ,"  20" ,      "3/4" ,false ,  0.75  ,  1.05 ,   26.670 ,  0.154	,  0.742	,   18.847    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ,"  25" ,      "1"   ,false ,  1     ,  1.315 ,  33.401 ,  0.179	,  0.957	,   24.308    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ,"  32" ,      "1 1/4" , true ,  1.25  ,  1.660 , 42.164 ,  0.191	,  1.278	,   32.461    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ,"  40" ,      "1 1/2" , true ,  1.5   ,  1.900 ,  48.260 ,  0.200	,  1.500	,   38.100    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ,"  50" ,      "2"    , true ,  2     ,  2.375 ,  60.325 ,  0.218	,  1.939	,   49.251    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ,"  65" ,      "2 1/2" , true ,  2.5   ,  2.875 , 73.025 ,  0.276	,  2.323	,   59.004    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ,"  80" ,      "3" , true ,  3     ,  3.500 ,  88.900 ,  0.300	,  2.900	,   73.660    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ," 100" ,      "4" , true ,  4     ,  4.500 ,  114.300 ,  0.337	,  3.826	,   97.180    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ," 125" ,      "5" , true ,  5     ,  5.563 ,  141.300 ,  0.375	,  4.813	,   122.250    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ," 150" ,      "6" , true ,  6     ,  6.625 ,  168.275 ,  0.432	,  5.761	,   146.329    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ," 200" ,      "8" , true ,  8     ,  8.625 ,  219.075 ,  0.500	,  7.625	,   193.675    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ," 250" ,      "10" , true ,  10   ,  10.750 ,  273.050 ,  0.593	,  9.564	,   242.926    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ," 300" ,      "12" , true ,  12   ,  12.750 ,  323.850 ,  0.687	, 11.376	,   288.950    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ," 350" ,      "14" , true ,  14.00  ,  14.00 ,  355.600 ,  0.750	, 12.500	,   317.500    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ," 400" ,      "16" , true ,  16   ,  16 ,  406.400 ,  0.843	, 14.314	,   363.576    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ," 450" ,      "18" , true ,  18   ,  18 ,  457.200 ,  0.937	, 16.126	,   409.600    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ," 500" ,      "20" , true ,  20   ,  20 ,  508 ,  1.031	, 17.938	,   455.625    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ," 550" ,      "22" , true ,  22   ,  22 ,  558.800 ,  1.125	, 19.750	,   501.650    , false , 0.0 ),
    new PipeSizes_t(        "Carbon Steel"  ,   "Schedule 80"  ," 600" ,      "24" , true ,  24   ,  24 ,  609.600 ,  1.218	, 21.564	,   547.726    , false , 0.0 ),

    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.049	,  0.442	,   11.227    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.049	,  0.577	,   14.656    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.065	,  0.710	,   18.034    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.065	,  0.920	,   23.368    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.065	,  1.185	,   30.099    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.065	,  1.530	,   38.862    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.065	,  1.770	,   44.958    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.055	,  2.265	,   57.531    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.083	,  2.709	,   68.809    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ,"  80" ,      "3" ,false ,  3     ,  3.500 ,  79.375 ,  0.083	,  3.334	,   84.684    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.083	,  3.834	,   97.384    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 100" ,      "4" ,false ,  4     ,  4.500 ,  114.3 ,  0.083	,  4.334	,   110.084    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 125" ,      "5" ,false ,  5     ,  5.563 ,  141.3 ,  0.109	,  5.345	,   135.763    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 150" ,      "6" ,false ,  6     ,  6.625 ,  168.275 ,  0.109	,  6.407	,   162.738    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.109	,  8.407	,   213.538    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.134	, 10.482	,   266.243    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 300" ,      "12" ,true ,  12    ,  12.750 ,  323.85 ,  0.375	, 12.000	,   304.8    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 350" ,      "14" ,true ,  14    ,  14 ,  355.6 ,  0.375	, 13.250	,   336.55    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 400" ,      "16" ,true ,  16    ,  16 ,  406.4 ,  0.375	, 15.250	,   387.35    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 450" ,      "18" ,true ,  18    ,  18 ,  457.2 ,  0.375	, 17.250	,   438.15    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 500" ,      "20" ,true ,  20    ,  20 ,  508 ,  0.375	, 19.250	,   488.95    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 550" ,      "22" ,true ,  22    ,  22 ,  558.800 ,  0.375	, 21.250	,   539.75    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 600" ,      "24" ,true ,  24    ,  24 ,  609.600 ,  0.375	, 23.250	,  590.55    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 650" ,      "26" ,true ,  26    ,  26 ,  660.400 ,  0.375	, 25.250	,   641.35    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 700" ,      "28" ,true ,  28    ,  28 ,  711.200 ,  0.375	, 27.250	,   692.15    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 750" ,      "30" ,true ,  30    ,  30 ,  762.000 ,  0.375	, 29.250	,   742.95    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 800" ,      "32" ,true ,  32    ,  32 ,  812.800 ,  0.375	, 31.250	,   793.75    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 850" ,      "34" ,true ,  34    ,  34 ,  863.600 ,  0.375	, 33.250	,   844.55    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ," 900" ,      "36" ,true ,  36    ,  36 ,  914.400 ,  0.375	, 35.250	,   895.35    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Standard"  ,"1050" ,      "42" ,true ,  42    ,  42 ,  1066.8 ,  0.375	, 41.250	,   1047.75    , false , 0.0 ),

    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.049	,  0.442	,   11.227    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.049	,  0.577	,   14.656    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.065	,  0.710	,   18.034    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.065	,  0.920	,   23.368    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.065	,  1.185	,   30.099    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.065	,  1.530	,   38.862    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.065	,  1.770	,   44.958    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.055	,  2.265	,   57.531    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.083	,  2.709	,   68.809    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ,"  80" ,      "3" ,false ,  3     ,  3.500 ,  79.375 ,  0.083	,  3.334	,   84.684    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.083	,  3.834	,   97.384    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ," 100" ,      "4" ,false ,  4     ,  4.500 ,  114.3 ,  0.083	,  4.334	,   110.084    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ," 125" ,      "5" ,false ,  5     ,  5.563 ,  141.3 ,  0.109	,  5.345	,   135.763    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ," 150" ,      "6" ,false ,  6     ,  6.625 ,  168.275 ,  0.109	,  6.407	,   162.738    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.109	,  8.407	,   213.538    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.134	, 10.482	,   266.243    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.165	, 12.420	,   315.468    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ," 350" ,      "14" ,false ,  14    ,  14 ,  355.6 ,  0.165	, 13.670	,   347.218    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.4 ,  0.165	, 15.670	,   398.018    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.2 ,  0.165	, 17.670	,   448.818    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508.000 ,  0.188	, 19.624	,   498.450    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ," 550" ,      "22" ,false ,  22    ,  22 ,  558.8 ,  0.218	, 21.564	,   547.726    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.6 ,  0.218	, 23.564	,   598.526    , false , 0.0 ),

    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.065	,  0.410	,   10.414    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.065	,  0.545	,   13.843    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.083	,  0.674	,   17.120    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.083	,  0.884	,   22.454    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.109	,  1.097	,   27.864    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.109	,  1.442	,   36.627    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.109	,  1.682	,   42.723    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.109	,  2.157	,   54.788    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.120	,  2.635	,   66.929    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ,"  80" ,      "3" ,false ,  3     ,  3.5 ,  79.375 ,  0.120	,  3.260	,   82.804    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.120	,  3.760	,   95.504    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ," 100" ,      "4" ,false ,  4     ,  4.500 ,  114.3 ,  0.120	,  4.260	,   108.204    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ," 125" ,      "5" ,false ,  5     ,  5.563 ,  141.3 ,  0.134	,  5.295	,   134.493    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ," 150" ,      "6" ,false ,  6     ,  6.625 ,  168.275 ,  0.134	,  6.357	,   161.468    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.148	,  8.329	,   211.557    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.165	, 10.420	,   264.668    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.180	, 12.390	,   314.706    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ," 350" ,      "14" ,false ,  14    ,  14 ,  355.6 ,  0.188	, 13.624	,   346.050    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.4 ,  0.188	, 15.624	,   396.850    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.2 ,  0.188	, 17.624	,   447.650    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508 ,  0.218	, 19.564	,   496.926    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ," 550" ,      "22" ,false ,  22    ,  22 ,  558.800 ,  0.250	, 21.5	,   546.1    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.600 ,  0.250	, 23.500	,   596.9    , false , 0.0 ),

    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.065	,  0.410	,   10.414    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.065	,  0.545	,   13.843    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.083	,  0.674	,   17.120    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.083	,  0.884	,   22.454    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.109	,  1.097	,   27.864    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.109	,  1.442	,   36.627    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.109	,  1.682	,   42.723    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.109	,  2.157	,   54.788    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.120	,  2.635	,   66.929    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ,"  80" ,      "3" ,false ,  3     ,  3.500 ,  79.375 ,  0.120	,  3.260	,   82.804    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.120	,  3.760	,   95.504    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.250	,  8.125	,   206.375    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.250	, 10.250	,   260.350    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.250	, 12.250	,   311.15    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ," 350" ,      "14" ,false ,  14    ,  14.00 ,  355.600 ,  0.312	, 13.376	,   339.750    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.400 ,  0.312	, 15.376	,   390.550    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.200 ,  0.312	, 17.376	,   441.350    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508 ,  0.375	, 19.25	,   488.95    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ," 550" ,      "22" ,false ,  22    ,  22 ,  558.800 ,  0.375	, 21.250	,   539.75    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 20"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.600 ,  0.375	, 23.25	,   590.55    , false , 0.0 ),        

    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.073	,  0.394	,   10.008    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.073	,  0.529	,   13.437    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.095	,  0.650	,   16.510    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.095	,  0.860	,   21.844    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.114	,  1.087	,   27.610    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.117	,  1.426	,   36.220    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.125	,  1.650	,   41.910    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ,"  50" ,      "2" ,false ,  2     ,  2.375 ,  53.975 ,  0.225	,  1.925	,   48.895    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.188	,  2.499	,   63.475    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ,"  80" ,      "3" ,false ,  3     ,  3.500 ,  79.375 ,  0.188	,  3.124	,   79.350    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.188	,  3.624	,   92.050    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.277	, 8.071	,   205.003    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.307	, 10.136	,   257.454    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.330	, 12.090	,   307.086    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ," 350" ,      "14" ,false ,  14.00 ,  14.00 ,  355.600 ,  0.375	, 13.250	,   336.55    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.400 ,  0.375	, 15.250	,   387.35    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.200 ,  0.437	, 17.126	,   435.000    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508 ,  0.500	, 19	,   482.6    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ," 550" ,      "22" ,false ,  22    ,  22 ,  558.800 ,  0.562	, 20.876	,   530.250    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 30"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.600 ,  0.562	, 22.876	,    581.050   , false , 0.0 ),

    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.716 ,  0.088	,  0.364	,    9.246    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.145 ,  0.091	,  0.493	,   12.522    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   15.875 ,  0.109	,  0.622	,   15.799    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   22.225 ,  0.113	,  0.824	,   20.930    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  28.575 ,  0.133	,  1.049	,   26.645    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ,"  32" ,      "1 1/4" ,false ,  1.25   ,  1.66 , 34.925 ,  0.140	,  1.380	,   35.052    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ,"  40" ,      "1 1/2" ,false ,  1.5    ,  1.9 ,  41.275 ,  0.145	,  1.610	,   40.894    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ,"  50" ,      "2"    ,false ,  2     ,  2.375 ,  53.975 ,  0.154	,  2.067	,   52.502    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ,"  65" ,      "2 1/2" ,false ,  2.5    ,  2.875 , 66.675 ,  0.203	,  2.469	,   62.713    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ,"  80" ,      "3" ,false ,  3     ,  3.5 ,  79.375 ,  0.216	,  3.068	,   77.927    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ,"  90" ,      "3 1/2" ,false ,  3.5    ,  4   ,  101.6 ,  0.226	,  3.548	,   90.119    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ," 100" ,      "4" ,false ,  4     ,  4.5 ,  114.3 ,  0.237	,  4.026	,   102.260    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ," 125" ,      "5" ,false ,  5     ,  5.563 ,  141.3 ,  0.258	,  5.047	,   128.194    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ," 150" ,      "6" ,false ,  6     ,  6.625 ,  168.275 ,  0.280	,  6.065	,   154.051    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.322	, 7.981	,   202.717    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ," 250" ,      "10" ,false ,  10    ,  10.750 ,  273.050 ,  0.365	, 10.020	,   254.508    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ," 300" ,      "12" ,false ,  12    ,  12.750 ,  323.850 ,  0.406	, 11.938	,   303.225    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ," 350" ,      "14" ,false ,  14    ,  14 ,  355.600 ,  0.437	, 13.126	,   333.400    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ," 400" ,      "16" ,false ,  16    ,  16 ,  406.400 ,  0.500	, 15	,   381    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ," 450" ,      "18" ,false ,  18    ,  18 ,  457.200 ,  0.562	, 16.876	,   428.650    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ," 500" ,      "20" ,false ,  20    ,  20 ,  508 ,  0.593	, 18.814	,   477.876    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 40"  ," 600" ,      "24" ,false ,  24    ,  24 ,  609.600 ,  0.687	, 22.626	,    574.700   , false , 0.0 ),

    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ,"  15" ,      "1/2" ,false ,  0.5   ,  0.84 ,   21.336 ,  0.147	,  0.546	,   13.868    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ,"  20" ,      "3/4" ,false ,  0.75  ,  1.05 ,   26.670 ,  0.154	,  0.742	,   18.847    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ,"  25" ,      "1"   ,false ,  1     ,  1.315 ,  33.401 ,  0.179	,  0.957	,   24.308    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ,"  32" ,      "1 1/4" ,false ,  1.25  ,  1.660 , 42.164 ,  0.191	,  1.278	,   32.461    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ,"  40" ,      "1 1/2" ,false ,  1.5   ,  1.900 ,  48.260 ,  0.200	,  1.500	,   38.100    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ,"  50" ,      "2"    ,false ,  2     ,  2.375 ,  60.325 ,  0.218	,  1.939	,   49.251    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ,"  65" ,      "2 1/2" ,false ,  2.5   ,  2.875 , 73.025 ,  0.276	,  2.323	,   59.004    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ,"  80" ,      "3" ,false ,  3     ,  3.500 ,  88.900 ,  0.300	,  2.900	,   73.660    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ," 100" ,      "4" ,false ,  4     ,  4.500 ,  114.300 ,  0.337	,  3.826	,   97.180    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ," 125" ,      "5" ,false ,  5     ,  5.563 ,  141.300 ,  0.375	,  4.813	,   122.250    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ," 150" ,      "6" ,false ,  6     ,  6.625 ,  168.275 ,  0.432	,  5.761	,   146.329    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ," 200" ,      "8" ,false ,  8     ,  8.625 ,  219.075 ,  0.500	,  7.625	,   193.675    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ," 250" ,      "10" ,false ,  10   ,  10.750 ,  273.050 ,  0.593	,  9.564	,   242.926    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ," 300" ,      "12" ,false ,  12   ,  12.750 ,  323.850 ,  0.687	, 11.376	,   288.950    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ," 350" ,      "14" ,false ,  14.00  ,  14.00 ,  355.600 ,  0.750	, 12.500	,   317.500    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ," 400" ,      "16" ,false ,  16   ,  16 ,  406.400 ,  0.843	, 14.314	,   363.576    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ," 450" ,      "18" ,false ,  18   ,  18 ,  457.200 ,  0.937	, 16.126	,   409.600    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ," 500" ,      "20" ,false ,  20   ,  20 ,  508 ,  1.031	, 17.938	,   455.625    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ," 550" ,      "22" ,false ,  22   ,  22 ,  558.800 ,  1.125	, 19.750	,   501.650    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 80"  ," 600" ,      "24" ,false ,  24   ,  24 ,  609.600 ,  1.218	, 21.564	,   547.726    , false , 0.0 ),

    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ,"  15" ,      "1/2" ,false ,  0.5   ,  0.84 ,   21.3 ,  0.065	,  0.710	,   18.000    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ,"  20" ,      "3/4" ,false ,  0.75  ,  1.05 ,   26.7 ,  0.065	,  0.920	,   23.400    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ,"  25" ,      "1"   ,false ,  1     ,  1.315 ,  33.4 ,  0.065	,  1.185	,   30.100    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ,"  32" ,      "1 1/4" , true ,  1.25  ,  1.660 , 42.2 ,  0.065	,  1.530	,   38.900    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ,"  40" ,      "1 1/2" , true ,  1.5   ,  1.900 ,  48.3 ,  0.065	,  1.770	,   45.000    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ,"  50" ,      "2"    , true ,  2     ,  2.375 ,  60.3 ,  0.065	,  2.245	,   57.000    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ,"  65" ,      "2 1/2" , true ,  2.5   ,  2.875 , 73.0 ,  0.083	,  2.709	,   68.780    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ,"  80" ,      "3" , true ,  3     ,  3.500 ,  88.9 ,  0.083	,  3.334	,   84.680    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ,"  90" ,      "3 1/2" , true ,  3.5    ,  4   ,  101.6 ,  0.083	,  3.834	,   97.380    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ," 100" ,      "4" , true ,  4     ,  4.500 ,  114.3 ,  0.083	,  4.334	,   110.080    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ," 125" ,      "5" , true ,  5     ,  5.563 ,  141.3 ,  0.109	,  5.345	,   135.760    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ," 150" ,      "6" , true ,  6     ,  6.625 ,  168.3 ,  0.109	,  6.407	,   162.760    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ," 200" ,      "8" , true ,  8     ,  8.625 ,  219.1 ,  0.109	,  8.407	,   213.560    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ," 250" ,      "10" , true ,  10    ,  10.750 ,  273.1 ,  0.134	, 10.482	,   266.300    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 5S"  ," 300" ,      "12" , true ,  12    ,  12.750 ,  323.9 ,  0.156	, 12.438	,   315.980    , false , 0.0 ),

    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ,"   6" ,      "1/8" ,false ,  0.125   ,  0.405 ,   10.3 ,  0.049	,  0.307	,   7.82    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ,"   8" ,      "1/4" ,false ,  0.25   ,  0.54 ,   13.7 ,  0.065	,  0.410	,   10.400    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ,"  10" ,      "3/8" ,false ,  0.375  ,  0.675 ,  17.1 ,  0.065	,  0.545	,   13.800    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ,"  15" ,      "1/2" ,false ,  0.5    ,  0.84 ,   21.3 ,  0.083	,  0.674	,   17.080    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ,"  20" ,      "3/4" ,false ,  0.75   ,  1.05 ,   26.7 ,  0.083	,  0.884	,   22.480    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ,"  25" ,      "1"   ,false ,  1      ,  1.315 ,  33.4 ,  0.109	,  1.097	,   27.860    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ,"  32" ,      "1 1/4" , true ,  1.25  ,  1.660 , 42.2 ,  0.109	,  1.442	,   36.660    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ,"  40" ,      "1 1/2" , true ,  1.5   ,  1.900 ,  48.3 ,  0.109	,  1.682	,   42.760    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ,"  50" ,      "2"    , true ,  2     ,  2.375 ,  60.3 ,  0.109	,  2.157	,   54.760    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ,"  65" ,      "2 1/2" , true ,  2.5   ,  2.875 , 73.0 ,  0.120	,  2.635	,   66.900    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ,"  80" ,      "3" , true ,  3     ,  3.500 ,  88.9 ,  0.120	,  3.260	,   82.800    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ,"  90" ,      "3 1/2" , true ,  3.5    ,  4   ,  101.6 ,  0.120	,  3.760	,   95.500    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ," 100" ,      "4" , true ,  4     ,  4.500 ,  114.3 ,  0.120	,  4.260	,   108.020    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ," 125" ,      "5" , true ,  5     ,  5.563 ,  141.3 ,  0.134	,  5.295	,   134.500    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ," 150" ,      "6" , true ,  6     ,  6.625 ,  168.3 ,  0.134	,  6.357	,   161.500    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ," 200" ,      "8" , true ,  8     ,  8.625 ,  219.1 ,  0.148	,  8.329	,   211.580    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ," 250" ,      "10" , true ,  10    ,  10.750 ,  273.1 ,  0.165	, 10.420	,   264.720    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ," 300" ,      "12" , true ,  12    ,  12.750 ,  323.9 ,  0.180	, 12.390	,   314.760    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ," 350" ,      "14" , true ,  14    ,  14 ,  355.6 ,  0.188	, 13.624	,   346.040    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ," 400" ,      "16" , true ,  16    ,  16 ,  406.4 ,  0.188	, 15.624	,   396.840    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ," 450" ,      "18" , true ,  18    ,  18 ,  457.2 ,  0.188	, 17.624	,   447.640    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ," 500" ,      "20" , true ,  20    ,  20 ,  508 ,  0.218	, 19.564	,   496.920    , false , 0.0 ),
    new PipeSizes_t(        "Stainless Steel"       ,   "Schedule 10S"  ," 600" ,      "24" , true ,  24    ,  24 ,  609.6 ,  0.250	, 23.500	,   596.9    , false , 0.0 )
});

        /// <summary>
        /// Fills the delegate slot for bands where no length can be computed; only the first F1200
        /// row uses it. It ignores all seven inputs and always returns ILLEGAL_GAUGE_LENGTH (-1.0).
        /// It shares the seven-parameter shape of the other calculations so CalculateGaugeLength
        /// can call any band's method the same way.
        /// </summary>
        public static double UnusablePipeGaugeLengthCalculation(double pipeId, double pipeOd, double cageWidth, double offset, double meterLengthOffset, double constantInsertionLength, double meterLength)
        {
            double insertionlength;

            // The sentinel is assigned directly; no argument, including NaN or negative sizes,
            // changes the result.
            insertionlength = ILLEGAL_GAUGE_LENGTH;

            return insertionlength;
        }

        /// <summary>
        /// Works out a gauge length for bands whose bore is small enough that a flat element of
        /// half-width cageWidth cuts off a noticeable circular segment. It takes the inner radius
        /// r, finds how far a chord of half-width cageWidth sits from the centre, which is sqrt(r²
        /// − cageWidth²), and takes the segment depth r − sqrt(r² − cageWidth²). It adds offset,
        /// then adds that sum to meterLength minus meterLengthOffset minus (pipeOd − wall). It
        /// ignores constantInsertionLength. For a finite result it needs 0 &lt; cageWidth ≤ r;
        /// otherwise the trigonometry gives NaN or infinity and that value is returned unchanged.
        /// </summary>
        public static double SmallPipeGaugeLengthCalculation(double pipeId, double pipeOd, double cageWidth, double offset, double meterLengthOffset, double constantInsertionLength, double meterLength)
        {
            // Result handed back to CalculateGaugeLength, and from there to its caller.
            double insertionlength;
            // Half the difference between outside and inside diameter, used both to recover the
            // radius and in the final subtraction.
            double wallthickness;
            // Distance from the pipe centre to the chord. The trigonometry reduces this to sqrt(r²
            // − cageWidth²).
            double meterinsertion;
            // Angle in radians whose sine is cageWidth / r, used only to build meterinsertion.
            double tetha;

            // Inner radius of the pipe; it works out to pipeId / 2.
            double radiusofpipe;
            // Depth of the circular segment between the chord and the pipe wall.
            double cordist;
            // Segment depth plus the band offset, the one pipe-shape term added to the length.
            double cordtocl;

            // calculate the wall thickness
            wallthickness = (pipeOd - pipeId) / 2.0;

            // Because wallthickness is (pipeOd − pipeId) / 2, this expression reduces to pipeId /
            // 2. Example: pipeOd 2.125 and pipeId 1.959 give wall 0.083 and radius (2.125 − 0.166)
            // / 2 = 0.9795.
            radiusofpipe = (pipeOd - 2.0 * wallthickness) / 2.0;

            // Math.Asin accepts a ratio between −1 and 1 and returns NaN outside that range. If
            // cageWidth is larger than the radius, tetha is NaN and so is every later value. A
            // radius of zero makes the ratio infinite, which also ends in NaN.
            tetha = Math.Asin(cageWidth / radiusofpipe);

            // Since sin(tetha) = c / r, tan(tetha) = c / sqrt(r² − c²), so c / tan(tetha) =
            // sqrt(r² − c²). Example: c 0.5 and r 1.0 give tetha ≈ 0.5236 rad (30°), tan ≈
            // 0.57735, and 0.5 / 0.57735 ≈ 0.8660 = sqrt(0.75). A cageWidth of exactly 0 makes
            // this 0 / 0, which is NaN in double arithmetic.
            meterinsertion = (cageWidth / Math.Tan(tetha));

            // Segment depth, the radius minus the chord's distance from the centre. Continuing the
            // example, 1.0 − 0.8660 = 0.1340. For c 0.5 and r 0.9795 it is 0.9795 − 0.8423 ≈
            // 0.1372.
            cordist = (radiusofpipe - meterinsertion);
           
            // The band's offset moves the reference point past the chord. With offset 0.093 the
            // 0.1372 depth becomes about 0.2302.
            cordtocl = cordist + offset;

            // pipeOd − wallthickness equals (pipeOd + pipeId) / 2, the mid-wall diameter. Example:
            // meterLength 10, meterLengthOffset 0.125, pipeOd 2.125 and pipeId 1.959 give 10 −
            // 0.125 − 2.042 = 7.833, plus 0.2302 ≈ 8.063. Larger bands or larger adjustments give
            // a shorter result; nothing clamps it, so it can go negative.
            insertionlength = (meterLength - meterLengthOffset - ( pipeOd - wallthickness)) + cordtocl;

             // The value is returned unrounded; no snapping to GAUGE_LENGTH_RESOLUTION happens
             // here.
             return insertionlength;
        }

        /// <summary>
        /// Gauge length for mid-size bands. It subtracts meterLengthOffset and a depth of one third
        /// of the bore plus one wall thickness from meterLength. Only pipeId, pipeOd,
        /// meterLengthOffset and meterLength are read. cageWidth, offset and
        /// constantInsertionLength are accepted only so the method fits the shared seven-parameter
        /// delegate shape. The result is not clamped, so a short meterLength can make it negative.
        /// </summary>
        public static double MediumPipeGaugeLengthCalculation(double pipeId, double pipeOd, double cageWidth, double offset, double meterLengthOffset, double constantInsertionLength, double meterLength)
        {
            // Returned as is, with no rounding.
            double insertionlength;
            // Same wall-thickness rule as the small-pipe method: (pipeOd − pipeId) / 2.
            double wallthickness;
            // Depth from the outer pipe surface to the point one third of the bore in from the
            // inner wall.
            double meterinsertion;


            // calculate the wall thickness
            wallthickness = (pipeOd - pipeId) / 2.0;

            // pipeOd − 2 × wall reduces to pipeId, so this is pipeId / 3 + wall. Example: pipeId
            // 6.0 and pipeOd 6.6 give wall 0.3, so 2.0 + 0.3 = 2.3. With meterLength 10 and
            // meterLengthOffset 0.125, the result is 10 − 0.125 − 2.3 = 7.575.
            meterinsertion = ((pipeOd - 2.0 * wallthickness) / 3.0) + wallthickness;

            // calculate the insertion length
            insertionlength = meterLength - meterLengthOffset - meterinsertion;

            // Depends linearly on the inputs, so equal pipe sizes always give equal results for a
            // given meter length.
            return insertionlength;
        }

        /// <summary>
        /// Gauge length for the widest bands. Instead of a fraction of the bore, it subtracts a
        /// fixed depth (constantInsertionLength) plus one wall thickness, together with
        /// meterLengthOffset, from meterLength. The result therefore does not grow with the bore
        /// once a pipe falls in this band. cageWidth and offset are not read. Example: meterLength
        /// 20, meterLengthOffset 0.125, constantInsertionLength 8.013, pipeId 30 and pipeOd 30.75
        /// give wall 0.375 and 20 − 0.125 − 8.388 = 11.487.
        /// </summary>
        public static double LargePipeGaugeLengthCalculation(double pipeId, double pipeOd, double cageWidth, double offset, double meterLengthOffset, double constantInsertionLength, double meterLength)
        {
            // Returned without rounding or clamping.
            double insertionlength;
            // (pipeOd − pipeId) / 2, the only pipe-dependent term in this method.
            double wallthickness;

            // calculate the wall thickness
            wallthickness = (pipeOd - pipeId) / 2.0;

            // calculate the insertion length
            insertionlength = meterLength - meterLengthOffset - (constantInsertionLength + wallthickness);

            // Only the wall thickness changes this result between pipes in the same band; the bore
            // itself plays no part.
            return insertionlength;
        }

        /// <summary>
        /// Entry point that turns the data model's selection into a gauge length. First it checks
        /// for an empirical override on a listed (non-custom) pipe. Failing that, it picks the band
        /// table for the meter series, finds the band containing ApplicationPipeID and calls that
        /// band's delegate. A null dataModel throws NullReferenceException on the first property
        /// read. The &amp;&amp; short-circuit means StandardPipeSelection is read only when
        /// PipeSelectionType is not CUSTOM_PIPE_SELECTION. The return value is the override result,
        /// the band method's result (possibly -1 or NaN), or 0 when nothing was mapped.
        /// </summary>
        public static double CalculateGaugeLength(DataModel dataModel)
        {
            // Starts null and stays null if the meter type is unknown or no band contains
            // ApplicationPipeID. The check before the delegate call relies on this to fall back to
            // 0.
            MeterLengthAdjustment_t adjustment = null;
            // Set once by the switch to F1100_Adjustments, F1200_Adjustments or null, then scanned
            // in order.
            IList<MeterLengthAdjustment_t> currentMeterAdjustmentSet;
            // Overwritten on every path below: by the override formula, by the band method, or by
            // the explicit 0 fallback.
            double gauge_length = 0.0;

            // the user can override the standard gauge length calc. when using the standard pipe size list. Check if this has been done!
            if ((dataModel.PipeSelectionType != PipeSizes.CUSTOM_PIPE_SELECTION)
                        && (dataModel.StandardPipeSelection.Override_gauge_calculation == true))
            {
                // Bypasses the band tables entirely: the stored empirical offset is subtracted
                // from the meter length with no pipe geometry involved. Example: MeterLength 12.0
                // and an offset of 1.3125 give 10.6875. This path runs only when the selection is
                // not custom and its Override_gauge_calculation flag is true.
                gauge_length = dataModel.MeterLength - dataModel.StandardPipeSelection.Emperical_gauge_offset_inch;
            }
            else
            {
                // MeterType is compared against enum members cast to int. Any value not listed
                // falls to the default branch and the method returns 0.
                switch (dataModel.MeterType)
                {
                    // F1100 meters use their own band table, with nine small-pipe steps up to 4.50
                    // and no unusable band.
                    case (int)F1100vsF1200Widget.eMeterSeries.F_1100:
                        // With this table, any finite ApplicationPipeID finds a band, because the
                        // first row starts at double.MinValue and the last ends at
                        // double.MaxValue.
                        currentMeterAdjustmentSet = F1100_Adjustments;
                        // Leaves the switch with the F1100 table chosen.
                        break;
                    // F1200 meters use the table whose lowest band yields -1.
                    case (int)F1100vsF1200Widget.eMeterSeries.F_1200:
                        // With this table, bores up to 2.25 resolve to
                        // UnusablePipeGaugeLengthCalculation.
                        currentMeterAdjustmentSet = F1200_Adjustments;
                        // Leaves the switch with the F1200 table chosen.
                        break;

                    // F1220 is routed to the same table as F1200, so both series share band edges,
                    // constants and the -1 result for small bores. Changing F1200_Adjustments
                    // changes both.
                    case (int)F1100vsF1200Widget.eMeterSeries.F_1220:
                        // F1220 uses same adjustment data as F1200!
                        currentMeterAdjustmentSet = F1200_Adjustments;
                        // Leaves the switch with the shared F1200 table chosen.
                        break;
                        
                    // Any other series, including an int outside the enum's defined members.
                    default:
                        // No table, so the scan is skipped and the method returns 0.
                        currentMeterAdjustmentSet = null;
                        // Ends the switch with a null table.
                        break;
                }

                // Get meter length adjustments for specified pipe sizes
                if (currentMeterAdjustmentSet != null)
                {
                    // Linear scan that keeps the first band where MinPipeSize < ApplicationPipeID
                    // ≤ MaxPipeSize, so each band is open at the bottom and closed at the top.
                    // Examples for F1100: 1.83 falls in the first row, while 1.831 falls in the
                    // second; 6.065 falls in (4.50, 24.30]; 30 falls in the last row. Examples for
                    // F1200: 1.959 resolves to -1, 4.50 stays in the small-pipe row, and 4.5001
                    // moves to the medium row. A NaN or infinite diameter fails every comparison,
                    // so no band is found. Count() and ElementAt go through the list's count and
                    // indexer.
                    for (int i = 0; i < currentMeterAdjustmentSet.Count(); i++)
                    {
                        // inner diameters are compared and used to compare the span rather then the label numbers
                        if ((currentMeterAdjustmentSet.ElementAt<MeterLengthAdjustment_t>(i).MinPipeSize < dataModel.ApplicationPipeID)
                                && (currentMeterAdjustmentSet.ElementAt<MeterLengthAdjustment_t>(i).MaxPipeSize >= dataModel.ApplicationPipeID))
                        {
                            // Takes the matched band; its constants and its delegate drive the
                            // calculation below.
                            adjustment = currentMeterAdjustmentSet.ElementAt<MeterLengthAdjustment_t>(i);
                            // Stops at the first match. Any later row that also covers this
                            // diameter is never consulted, so a band's position in its table
                            // decides which wins.
                            break;
                        }
                    }
                }
                else
                {
                    // Keeps adjustment null for an unknown meter type, so the next check returns 0
                    // instead of calling a delegate.
                    adjustment = null;
                }

                // null indicates no corresponding pipe can be found!
                if (adjustment != null)
                {
                    // Arguments go in the delegate's parameter order: pipe inner and outer
                    // diameter from the data model, then cageWidth, offset, length adjustment and
                    // constant depth from the band, then the meter length. Whatever the chosen
                    // method returns is passed straight through. That may be -1 from the unusable
                    // band, a negative number when the meter is short, or NaN from the small-pipe
                    // trigonometry.
                    gauge_length = adjustment.GaugeLengthMethod(dataModel.ApplicationPipeID, 
                                                                  dataModel.ApplicationPipeOD,
                                                                  adjustment.CageWidth,
                                                                  adjustment.Offset,
                                                                  adjustment.MeterLengthAdjustment,
                                                                  adjustment.ConstantInsertionLength,
                                                                  dataModel.MeterLength);
                }
                else
                {
                    // Zero marks "no band for this meter type or diameter" and is distinct from
                    // the -1 returned for bores too small for the F1200 table.
                    gauge_length = 0; // no pipe is mapped to the user  specified pipe!
                }
            }

            // Three kinds of result reach the caller: MeterLength minus the empirical offset, the
            // band method's value, or 0. None of them is rounded to GAUGE_LENGTH_RESOLUTION here.
            return gauge_length;
        }

    }
}
