#pragma warning disable 1591

namespace Zalrilia.ClientTerminal.Resources {
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл *.ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ErrorResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        private static bool _resourceLoaded = false;
        
        public static bool ResourceLoaded { get { return _resourceLoaded; } }

        public static void Resource(global::System.Resources.ResourceManager manager)
        {
            resourceMan = manager;
            _resourceLoaded = true;
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorResources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zalrilia.ClientTerminal.CustomException.ErrorResources", typeof(ErrorResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string _0 {
            get {
                return ResourceManager.GetString("0", resourceCulture);
            }
        }
        
        public static string _1 {
            get {
                return ResourceManager.GetString("-1", resourceCulture);
            }
        }
        
        public static string _10000 {
            get {
                return ResourceManager.GetString("10000", resourceCulture);
            }
        }
        
        public static string _10001 {
            get {
                return ResourceManager.GetString("10001", resourceCulture);
            }
        }
        
        public static string _10002 {
            get {
                return ResourceManager.GetString("10002", resourceCulture);
            }
        }
        
        public static string _110 {
            get {
                return ResourceManager.GetString("110", resourceCulture);
            }
        }
        
        public static string _11001 {
            get {
                return ResourceManager.GetString("11001", resourceCulture);
            }
        }
        
        public static string _11002 {
            get {
                return ResourceManager.GetString("11002", resourceCulture);
            }
        }
        
        public static string _11003 {
            get {
                return ResourceManager.GetString("11003", resourceCulture);
            }
        }
        
        public static string _11004 {
            get {
                return ResourceManager.GetString("11004", resourceCulture);
            }
        }
        
        public static string _11005 {
            get {
                return ResourceManager.GetString("11005", resourceCulture);
            }
        }
        
        public static string _11006 {
            get {
                return ResourceManager.GetString("11006", resourceCulture);
            }
        }
        
        public static string _11007 {
            get {
                return ResourceManager.GetString("11007", resourceCulture);
            }
        }
        
        public static string _11008 {
            get {
                return ResourceManager.GetString("11008", resourceCulture);
            }
        }
        
        public static string _11009 {
            get {
                return ResourceManager.GetString("11009", resourceCulture);
            }
        }
        
        public static string _11010 {
            get {
                return ResourceManager.GetString("11010", resourceCulture);
            }
        }
        
        public static string _11011 {
            get {
                return ResourceManager.GetString("11011", resourceCulture);
            }
        }
        
        public static string _11012 {
            get {
                return ResourceManager.GetString("11012", resourceCulture);
            }
        }
        
        public static string _11013 {
            get {
                return ResourceManager.GetString("11013", resourceCulture);
            }
        }
        
        public static string _11014 {
            get {
                return ResourceManager.GetString("11014", resourceCulture);
            }
        }
        
        public static string _11015 {
            get {
                return ResourceManager.GetString("11015", resourceCulture);
            }
        }
        
        public static string _11016 {
            get {
                return ResourceManager.GetString("11016", resourceCulture);
            }
        }
        
        public static string _11017 {
            get {
                return ResourceManager.GetString("11017", resourceCulture);
            }
        }
        
        public static string _11018 {
            get {
                return ResourceManager.GetString("11018", resourceCulture);
            }
        }
        
        public static string _11019 {
            get {
                return ResourceManager.GetString("11019", resourceCulture);
            }
        }
        
        public static string _11020 {
            get {
                return ResourceManager.GetString("11020", resourceCulture);
            }
        }
        
        public static string _11021 {
            get {
                return ResourceManager.GetString("11021", resourceCulture);
            }
        }
        
        public static string _11022 {
            get {
                return ResourceManager.GetString("11022", resourceCulture);
            }
        }
        
        public static string _11023 {
            get {
                return ResourceManager.GetString("11023", resourceCulture);
            }
        }
        
        public static string _11024 {
            get {
                return ResourceManager.GetString("11024", resourceCulture);
            }
        }
        
        public static string _11025 {
            get {
                return ResourceManager.GetString("11025", resourceCulture);
            }
        }
        
        public static string _11026 {
            get {
                return ResourceManager.GetString("11026", resourceCulture);
            }
        }
        
        public static string _11027 {
            get {
                return ResourceManager.GetString("11027", resourceCulture);
            }
        }
        
        public static string _11028 {
            get {
                return ResourceManager.GetString("11028", resourceCulture);
            }
        }
        
        public static string _11029 {
            get {
                return ResourceManager.GetString("11029", resourceCulture);
            }
        }
        
        public static string _11030 {
            get {
                return ResourceManager.GetString("11030", resourceCulture);
            }
        }
        
        public static string _11031 {
            get {
                return ResourceManager.GetString("11031", resourceCulture);
            }
        }
        
        public static string _11032 {
            get {
                return ResourceManager.GetString("11032", resourceCulture);
            }
        }
        
        public static string _11033 {
            get {
                return ResourceManager.GetString("11033", resourceCulture);
            }
        }
        
        public static string _11034 {
            get {
                return ResourceManager.GetString("11034", resourceCulture);
            }
        }
        
        public static string _11035 {
            get {
                return ResourceManager.GetString("11035", resourceCulture);
            }
        }
        
        public static string _11036 {
            get {
                return ResourceManager.GetString("11036", resourceCulture);
            }
        }
        
        public static string _11037 {
            get {
                return ResourceManager.GetString("11037", resourceCulture);
            }
        }
        
        public static string _11038 {
            get {
                return ResourceManager.GetString("11038", resourceCulture);
            }
        }
        
        public static string _11039 {
            get {
                return ResourceManager.GetString("11039", resourceCulture);
            }
        }
        
        public static string _11040 {
            get {
                return ResourceManager.GetString("11040", resourceCulture);
            }
        }
        
        public static string _11041 {
            get {
                return ResourceManager.GetString("11041", resourceCulture);
            }
        }
        
        public static string _11042 {
            get {
                return ResourceManager.GetString("11042", resourceCulture);
            }
        }
        
        public static string _11043 {
            get {
                return ResourceManager.GetString("11043", resourceCulture);
            }
        }
        
        public static string _11044 {
            get {
                return ResourceManager.GetString("11044", resourceCulture);
            }
        }
        
        public static string _11045 {
            get {
                return ResourceManager.GetString("11045", resourceCulture);
            }
        }
        
        public static string _11046 {
            get {
                return ResourceManager.GetString("11046", resourceCulture);
            }
        }
        
        public static string _11047 {
            get {
                return ResourceManager.GetString("11047", resourceCulture);
            }
        }
        
        public static string _11048 {
            get {
                return ResourceManager.GetString("11048", resourceCulture);
            }
        }
        
        public static string _11049 {
            get {
                return ResourceManager.GetString("11049", resourceCulture);
            }
        }
        
        public static string _11050 {
            get {
                return ResourceManager.GetString("11050", resourceCulture);
            }
        }
        
        public static string _11051 {
            get {
                return ResourceManager.GetString("11051", resourceCulture);
            }
        }
        
        public static string _11052 {
            get {
                return ResourceManager.GetString("11052", resourceCulture);
            }
        }
        
        public static string _11053 {
            get {
                return ResourceManager.GetString("11053", resourceCulture);
            }
        }
        
        public static string _11054 {
            get {
                return ResourceManager.GetString("11054", resourceCulture);
            }
        }
        
        public static string _11055 {
            get {
                return ResourceManager.GetString("11055", resourceCulture);
            }
        }
        
        public static string _11056 {
            get {
                return ResourceManager.GetString("11056", resourceCulture);
            }
        }
        
        public static string _11057 {
            get {
                return ResourceManager.GetString("11057", resourceCulture);
            }
        }
        
        public static string _11058 {
            get {
                return ResourceManager.GetString("11058", resourceCulture);
            }
        }
        
        public static string _11059 {
            get {
                return ResourceManager.GetString("11059", resourceCulture);
            }
        }
        
        public static string _11060 {
            get {
                return ResourceManager.GetString("11060", resourceCulture);
            }
        }
        
        public static string _11061 {
            get {
                return ResourceManager.GetString("11061", resourceCulture);
            }
        }
        
        public static string _11062 {
            get {
                return ResourceManager.GetString("11062", resourceCulture);
            }
        }
        
        public static string _11063 {
            get {
                return ResourceManager.GetString("11063", resourceCulture);
            }
        }
        
        public static string _11064 {
            get {
                return ResourceManager.GetString("11064", resourceCulture);
            }
        }
        
        public static string _11065 {
            get {
                return ResourceManager.GetString("11065", resourceCulture);
            }
        }
        
        public static string _11066 {
            get {
                return ResourceManager.GetString("11066", resourceCulture);
            }
        }
        
        public static string _11067 {
            get {
                return ResourceManager.GetString("11067", resourceCulture);
            }
        }
        
        public static string _11068 {
            get {
                return ResourceManager.GetString("11068", resourceCulture);
            }
        }
        
        public static string _11069 {
            get {
                return ResourceManager.GetString("11069", resourceCulture);
            }
        }
        
        public static string _11070 {
            get {
                return ResourceManager.GetString("11070", resourceCulture);
            }
        }
        
        public static string _11071 {
            get {
                return ResourceManager.GetString("11071", resourceCulture);
            }
        }
        
        public static string _11072 {
            get {
                return ResourceManager.GetString("11072", resourceCulture);
            }
        }
        
        public static string _11073 {
            get {
                return ResourceManager.GetString("11073", resourceCulture);
            }
        }
        
        public static string _11074 {
            get {
                return ResourceManager.GetString("11074", resourceCulture);
            }
        }
        
        public static string _11075 {
            get {
                return ResourceManager.GetString("11075", resourceCulture);
            }
        }
        
        public static string _11076 {
            get {
                return ResourceManager.GetString("11076", resourceCulture);
            }
        }
        
        public static string _11077 {
            get {
                return ResourceManager.GetString("11077", resourceCulture);
            }
        }
        
        public static string _11078 {
            get {
                return ResourceManager.GetString("11078", resourceCulture);
            }
        }
        
        public static string _11079 {
            get {
                return ResourceManager.GetString("11079", resourceCulture);
            }
        }
        
        public static string _11080 {
            get {
                return ResourceManager.GetString("11080", resourceCulture);
            }
        }
        
        public static string _11081 {
            get {
                return ResourceManager.GetString("11081", resourceCulture);
            }
        }
        
        public static string _11082 {
            get {
                return ResourceManager.GetString("11082", resourceCulture);
            }
        }
        
        public static string _11083 {
            get {
                return ResourceManager.GetString("11083", resourceCulture);
            }
        }
        
        public static string _11084 {
            get {
                return ResourceManager.GetString("11084", resourceCulture);
            }
        }
        
        public static string _11085 {
            get {
                return ResourceManager.GetString("11085", resourceCulture);
            }
        }
        
        public static string _11086 {
            get {
                return ResourceManager.GetString("11086", resourceCulture);
            }
        }
        
        public static string _11087 {
            get {
                return ResourceManager.GetString("11087", resourceCulture);
            }
        }
        
        public static string _11088 {
            get {
                return ResourceManager.GetString("11088", resourceCulture);
            }
        }
        
        public static string _11089 {
            get {
                return ResourceManager.GetString("11089", resourceCulture);
            }
        }
        
        public static string _11090 {
            get {
                return ResourceManager.GetString("11090", resourceCulture);
            }
        }
        
        public static string _11091 {
            get {
                return ResourceManager.GetString("11091", resourceCulture);
            }
        }
        
        public static string _11092 {
            get {
                return ResourceManager.GetString("11092", resourceCulture);
            }
        }
        
        public static string _11093 {
            get {
                return ResourceManager.GetString("11093", resourceCulture);
            }
        }
        
        public static string _11094 {
            get {
                return ResourceManager.GetString("11094", resourceCulture);
            }
        }
        
        public static string _11095 {
            get {
                return ResourceManager.GetString("11095", resourceCulture);
            }
        }
        
        public static string _11096 {
            get {
                return ResourceManager.GetString("11096", resourceCulture);
            }
        }
        
        public static string _11097 {
            get {
                return ResourceManager.GetString("11097", resourceCulture);
            }
        }
        
        public static string _11098 {
            get {
                return ResourceManager.GetString("11098", resourceCulture);
            }
        }
        
        public static string _11099 {
            get {
                return ResourceManager.GetString("11099", resourceCulture);
            }
        }
        
        public static string _111 {
            get {
                return ResourceManager.GetString("111", resourceCulture);
            }
        }
        
        public static string _11100 {
            get {
                return ResourceManager.GetString("11100", resourceCulture);
            }
        }
        
        public static string _11101 {
            get {
                return ResourceManager.GetString("11101", resourceCulture);
            }
        }
        
        public static string _11102 {
            get {
                return ResourceManager.GetString("11102", resourceCulture);
            }
        }
        
        public static string _11103 {
            get {
                return ResourceManager.GetString("11103", resourceCulture);
            }
        }
        
        public static string _11104 {
            get {
                return ResourceManager.GetString("11104", resourceCulture);
            }
        }
        
        public static string _11105 {
            get {
                return ResourceManager.GetString("11105", resourceCulture);
            }
        }
        
        public static string _11106 {
            get {
                return ResourceManager.GetString("11106", resourceCulture);
            }
        }
        
        public static string _11107 {
            get {
                return ResourceManager.GetString("11107", resourceCulture);
            }
        }
        
        public static string _11108 {
            get {
                return ResourceManager.GetString("11108", resourceCulture);
            }
        }
        
        public static string _11109 {
            get {
                return ResourceManager.GetString("11109", resourceCulture);
            }
        }
        
        public static string _11110 {
            get {
                return ResourceManager.GetString("11110", resourceCulture);
            }
        }
        
        public static string _11111 {
            get {
                return ResourceManager.GetString("11111", resourceCulture);
            }
        }
        
        public static string _11112 {
            get {
                return ResourceManager.GetString("11112", resourceCulture);
            }
        }
        
        public static string _11113 {
            get {
                return ResourceManager.GetString("11113", resourceCulture);
            }
        }
        
        public static string _11114 {
            get {
                return ResourceManager.GetString("11114", resourceCulture);
            }
        }
        
        public static string _11115 {
            get {
                return ResourceManager.GetString("11115", resourceCulture);
            }
        }
        
        public static string _11116 {
            get {
                return ResourceManager.GetString("11116", resourceCulture);
            }
        }
        
        public static string _11117 {
            get {
                return ResourceManager.GetString("11117", resourceCulture);
            }
        }
        
        public static string _11118 {
            get {
                return ResourceManager.GetString("11118", resourceCulture);
            }
        }
        
        public static string _11119 {
            get {
                return ResourceManager.GetString("11119", resourceCulture);
            }
        }
        
        public static string _11120 {
            get {
                return ResourceManager.GetString("11120", resourceCulture);
            }
        }
        
        public static string _11121 {
            get {
                return ResourceManager.GetString("11121", resourceCulture);
            }
        }
        
        public static string _11122 {
            get {
                return ResourceManager.GetString("11122", resourceCulture);
            }
        }
        
        public static string _11123 {
            get {
                return ResourceManager.GetString("11123", resourceCulture);
            }
        }
        
        public static string _11124 {
            get {
                return ResourceManager.GetString("11124", resourceCulture);
            }
        }
        
        public static string _11125 {
            get {
                return ResourceManager.GetString("11125", resourceCulture);
            }
        }
        
        public static string _11126 {
            get {
                return ResourceManager.GetString("11126", resourceCulture);
            }
        }
        
        public static string _11127 {
            get {
                return ResourceManager.GetString("11127", resourceCulture);
            }
        }
        
        public static string _11128 {
            get {
                return ResourceManager.GetString("11128", resourceCulture);
            }
        }
        
        public static string _11129 {
            get {
                return ResourceManager.GetString("11129", resourceCulture);
            }
        }
        
        public static string _11130 {
            get {
                return ResourceManager.GetString("11130", resourceCulture);
            }
        }
        
        public static string _11131 {
            get {
                return ResourceManager.GetString("11131", resourceCulture);
            }
        }
        
        public static string _11132 {
            get {
                return ResourceManager.GetString("11132", resourceCulture);
            }
        }
        
        public static string _11133 {
            get {
                return ResourceManager.GetString("11133", resourceCulture);
            }
        }
        
        public static string _11134 {
            get {
                return ResourceManager.GetString("11134", resourceCulture);
            }
        }
        
        public static string _11135 {
            get {
                return ResourceManager.GetString("11135", resourceCulture);
            }
        }
        
        public static string _11136 {
            get {
                return ResourceManager.GetString("11136", resourceCulture);
            }
        }
        
        public static string _11137 {
            get {
                return ResourceManager.GetString("11137", resourceCulture);
            }
        }
        
        public static string _11138 {
            get {
                return ResourceManager.GetString("11138", resourceCulture);
            }
        }
        
        public static string _11139 {
            get {
                return ResourceManager.GetString("11139", resourceCulture);
            }
        }
        
        public static string _11140 {
            get {
                return ResourceManager.GetString("11140", resourceCulture);
            }
        }
        
        public static string _11141 {
            get {
                return ResourceManager.GetString("11141", resourceCulture);
            }
        }
        
        public static string _11142 {
            get {
                return ResourceManager.GetString("11142", resourceCulture);
            }
        }
        
        public static string _11143 {
            get {
                return ResourceManager.GetString("11143", resourceCulture);
            }
        }
        
        public static string _11144 {
            get {
                return ResourceManager.GetString("11144", resourceCulture);
            }
        }
        
        public static string _11145 {
            get {
                return ResourceManager.GetString("11145", resourceCulture);
            }
        }
        
        public static string _11146 {
            get {
                return ResourceManager.GetString("11146", resourceCulture);
            }
        }
        
        public static string _11147 {
            get {
                return ResourceManager.GetString("11147", resourceCulture);
            }
        }
        
        public static string _11148 {
            get {
                return ResourceManager.GetString("11148", resourceCulture);
            }
        }
        
        public static string _11149 {
            get {
                return ResourceManager.GetString("11149", resourceCulture);
            }
        }
        
        public static string _11150 {
            get {
                return ResourceManager.GetString("11150", resourceCulture);
            }
        }
        
        public static string _11151 {
            get {
                return ResourceManager.GetString("11151", resourceCulture);
            }
        }
        
        public static string _11152 {
            get {
                return ResourceManager.GetString("11152", resourceCulture);
            }
        }
        
        public static string _112 {
            get {
                return ResourceManager.GetString("112", resourceCulture);
            }
        }
        
        public static string _115 {
            get {
                return ResourceManager.GetString("115", resourceCulture);
            }
        }
        
        public static string _117 {
            get {
                return ResourceManager.GetString("117", resourceCulture);
            }
        }
        
        public static string _119 {
            get {
                return ResourceManager.GetString("119", resourceCulture);
            }
        }
        
        public static string _120 {
            get {
                return ResourceManager.GetString("120", resourceCulture);
            }
        }
        
        public static string _121 {
            get {
                return ResourceManager.GetString("121", resourceCulture);
            }
        }
        
        public static string _122 {
            get {
                return ResourceManager.GetString("122", resourceCulture);
            }
        }
        
        public static string _123 {
            get {
                return ResourceManager.GetString("123", resourceCulture);
            }
        }
        
        public static string _124 {
            get {
                return ResourceManager.GetString("124", resourceCulture);
            }
        }
        
        public static string _125 {
            get {
                return ResourceManager.GetString("125", resourceCulture);
            }
        }
        
        public static string _126 {
            get {
                return ResourceManager.GetString("126", resourceCulture);
            }
        }
        
        public static string _127 {
            get {
                return ResourceManager.GetString("127", resourceCulture);
            }
        }
        
        public static string _128 {
            get {
                return ResourceManager.GetString("128", resourceCulture);
            }
        }
        
        public static string _129 {
            get {
                return ResourceManager.GetString("129", resourceCulture);
            }
        }
        
        public static string _130 {
            get {
                return ResourceManager.GetString("130", resourceCulture);
            }
        }
        
        public static string _13001 {
            get {
                return ResourceManager.GetString("13001", resourceCulture);
            }
        }
        
        public static string _13002 {
            get {
                return ResourceManager.GetString("13002", resourceCulture);
            }
        }
        
        public static string _13003 {
            get {
                return ResourceManager.GetString("13003", resourceCulture);
            }
        }
        
        public static string _13004 {
            get {
                return ResourceManager.GetString("13004", resourceCulture);
            }
        }
        
        public static string _13005 {
            get {
                return ResourceManager.GetString("13005", resourceCulture);
            }
        }
        
        public static string _13006 {
            get {
                return ResourceManager.GetString("13006", resourceCulture);
            }
        }
        
        public static string _13007 {
            get {
                return ResourceManager.GetString("13007", resourceCulture);
            }
        }
        
        public static string _13008 {
            get {
                return ResourceManager.GetString("13008", resourceCulture);
            }
        }
        
        public static string _13009 {
            get {
                return ResourceManager.GetString("13009", resourceCulture);
            }
        }
        
        public static string _13010 {
            get {
                return ResourceManager.GetString("13010", resourceCulture);
            }
        }
        
        public static string _13011 {
            get {
                return ResourceManager.GetString("13011", resourceCulture);
            }
        }
        
        public static string _13012 {
            get {
                return ResourceManager.GetString("13012", resourceCulture);
            }
        }
        
        public static string _13013 {
            get {
                return ResourceManager.GetString("13013", resourceCulture);
            }
        }
        
        public static string _13014 {
            get {
                return ResourceManager.GetString("13014", resourceCulture);
            }
        }
        
        public static string _13015 {
            get {
                return ResourceManager.GetString("13015", resourceCulture);
            }
        }
        
        public static string _13016 {
            get {
                return ResourceManager.GetString("13016", resourceCulture);
            }
        }
        
        public static string _13017 {
            get {
                return ResourceManager.GetString("13017", resourceCulture);
            }
        }
        
        public static string _13018 {
            get {
                return ResourceManager.GetString("13018", resourceCulture);
            }
        }
        
        public static string _13019 {
            get {
                return ResourceManager.GetString("13019", resourceCulture);
            }
        }
        
        public static string _13020 {
            get {
                return ResourceManager.GetString("13020", resourceCulture);
            }
        }
        
        public static string _131 {
            get {
                return ResourceManager.GetString("131", resourceCulture);
            }
        }
        
        public static string _132 {
            get {
                return ResourceManager.GetString("132", resourceCulture);
            }
        }
        
        public static string _133 {
            get {
                return ResourceManager.GetString("133", resourceCulture);
            }
        }
        
        public static string _134 {
            get {
                return ResourceManager.GetString("134", resourceCulture);
            }
        }
        
        public static string _135 {
            get {
                return ResourceManager.GetString("135", resourceCulture);
            }
        }
        
        public static string _136 {
            get {
                return ResourceManager.GetString("136", resourceCulture);
            }
        }
        
        public static string _137 {
            get {
                return ResourceManager.GetString("137", resourceCulture);
            }
        }
        
        public static string _138 {
            get {
                return ResourceManager.GetString("138", resourceCulture);
            }
        }
        
        public static string _139 {
            get {
                return ResourceManager.GetString("139", resourceCulture);
            }
        }
        
        public static string _140 {
            get {
                return ResourceManager.GetString("140", resourceCulture);
            }
        }
        
        public static string _14000 {
            get {
                return ResourceManager.GetString("14000", resourceCulture);
            }
        }
        
        public static string _14001 {
            get {
                return ResourceManager.GetString("14001", resourceCulture);
            }
        }
        
        public static string _141 {
            get {
                return ResourceManager.GetString("141", resourceCulture);
            }
        }
        
        public static string _142 {
            get {
                return ResourceManager.GetString("142", resourceCulture);
            }
        }
        
        public static string _143 {
            get {
                return ResourceManager.GetString("143", resourceCulture);
            }
        }
        
        public static string _16000 {
            get {
                return ResourceManager.GetString("16000", resourceCulture);
            }
        }
        
        public static string _16001 {
            get {
                return ResourceManager.GetString("16001", resourceCulture);
            }
        }
        
        public static string _16002 {
            get {
                return ResourceManager.GetString("16002", resourceCulture);
            }
        }
        
        public static string _16003 {
            get {
                return ResourceManager.GetString("16003", resourceCulture);
            }
        }
        
        public static string _16004 {
            get {
                return ResourceManager.GetString("16004", resourceCulture);
            }
        }
        
        public static string _16005 {
            get {
                return ResourceManager.GetString("16005", resourceCulture);
            }
        }
        
        public static string _16006 {
            get {
                return ResourceManager.GetString("16006", resourceCulture);
            }
        }
        
        public static string _16007 {
            get {
                return ResourceManager.GetString("16007", resourceCulture);
            }
        }
        
        public static string _16008 {
            get {
                return ResourceManager.GetString("16008", resourceCulture);
            }
        }
        
        public static string _16009 {
            get {
                return ResourceManager.GetString("16009", resourceCulture);
            }
        }
        
        public static string _16010 {
            get {
                return ResourceManager.GetString("16010", resourceCulture);
            }
        }
        
        public static string _16011 {
            get {
                return ResourceManager.GetString("16011", resourceCulture);
            }
        }
        
        public static string _16012 {
            get {
                return ResourceManager.GetString("16012", resourceCulture);
            }
        }
        
        public static string _16013 {
            get {
                return ResourceManager.GetString("16013", resourceCulture);
            }
        }
        
        public static string _16014 {
            get {
                return ResourceManager.GetString("16014", resourceCulture);
            }
        }
        
        public static string _16015 {
            get {
                return ResourceManager.GetString("16015", resourceCulture);
            }
        }
        
        public static string _16016 {
            get {
                return ResourceManager.GetString("16016", resourceCulture);
            }
        }
        
        public static string _16017 {
            get {
                return ResourceManager.GetString("16017", resourceCulture);
            }
        }
        
        public static string _16018 {
            get {
                return ResourceManager.GetString("16018", resourceCulture);
            }
        }
        
        public static string _16019 {
            get {
                return ResourceManager.GetString("16019", resourceCulture);
            }
        }
        
        public static string _16020 {
            get {
                return ResourceManager.GetString("16020", resourceCulture);
            }
        }
        
        public static string _16021 {
            get {
                return ResourceManager.GetString("16021", resourceCulture);
            }
        }
        
        public static string _16022 {
            get {
                return ResourceManager.GetString("16022", resourceCulture);
            }
        }
        
        public static string _16023 {
            get {
                return ResourceManager.GetString("16023", resourceCulture);
            }
        }
        
        public static string _16024 {
            get {
                return ResourceManager.GetString("16024", resourceCulture);
            }
        }
        
        public static string _16025 {
            get {
                return ResourceManager.GetString("16025", resourceCulture);
            }
        }
        
        public static string _16026 {
            get {
                return ResourceManager.GetString("16026", resourceCulture);
            }
        }
        
        public static string _16027 {
            get {
                return ResourceManager.GetString("16027", resourceCulture);
            }
        }
        
        public static string _16028 {
            get {
                return ResourceManager.GetString("16028", resourceCulture);
            }
        }
        
        public static string _16029 {
            get {
                return ResourceManager.GetString("16029", resourceCulture);
            }
        }
        
        public static string _16030 {
            get {
                return ResourceManager.GetString("16030", resourceCulture);
            }
        }
        
        public static string _16031 {
            get {
                return ResourceManager.GetString("16031", resourceCulture);
            }
        }
        
        public static string _16032 {
            get {
                return ResourceManager.GetString("16032", resourceCulture);
            }
        }
        
        public static string _16033 {
            get {
                return ResourceManager.GetString("16033", resourceCulture);
            }
        }
        
        public static string _16034 {
            get {
                return ResourceManager.GetString("16034", resourceCulture);
            }
        }
        
        public static string _16035 {
            get {
                return ResourceManager.GetString("16035", resourceCulture);
            }
        }
        
        public static string _16036 {
            get {
                return ResourceManager.GetString("16036", resourceCulture);
            }
        }
        
        public static string _16037 {
            get {
                return ResourceManager.GetString("16037", resourceCulture);
            }
        }
        
        public static string _16038 {
            get {
                return ResourceManager.GetString("16038", resourceCulture);
            }
        }
        
        public static string _16039 {
            get {
                return ResourceManager.GetString("16039", resourceCulture);
            }
        }
        
        public static string _16040 {
            get {
                return ResourceManager.GetString("16040", resourceCulture);
            }
        }
        
        public static string _16041 {
            get {
                return ResourceManager.GetString("16041", resourceCulture);
            }
        }
        
        public static string _16042 {
            get {
                return ResourceManager.GetString("16042", resourceCulture);
            }
        }
        
        public static string _16043 {
            get {
                return ResourceManager.GetString("16043", resourceCulture);
            }
        }
        
        public static string _16044 {
            get {
                return ResourceManager.GetString("16044", resourceCulture);
            }
        }
        
        public static string _16045 {
            get {
                return ResourceManager.GetString("16045", resourceCulture);
            }
        }
        
        public static string _16046 {
            get {
                return ResourceManager.GetString("16046", resourceCulture);
            }
        }
        
        public static string _16047 {
            get {
                return ResourceManager.GetString("16047", resourceCulture);
            }
        }
        
        public static string _17 {
            get {
                return ResourceManager.GetString("17", resourceCulture);
            }
        }
        
        public static string _17001 {
            get {
                return ResourceManager.GetString("17001", resourceCulture);
            }
        }
        
        public static string _17002 {
            get {
                return ResourceManager.GetString("17002", resourceCulture);
            }
        }
        
        public static string _17003 {
            get {
                return ResourceManager.GetString("17003", resourceCulture);
            }
        }
        
        public static string _17004 {
            get {
                return ResourceManager.GetString("17004", resourceCulture);
            }
        }
        
        public static string _17005 {
            get {
                return ResourceManager.GetString("17005", resourceCulture);
            }
        }
        
        public static string _17006 {
            get {
                return ResourceManager.GetString("17006", resourceCulture);
            }
        }
        
        public static string _17007 {
            get {
                return ResourceManager.GetString("17007", resourceCulture);
            }
        }
        
        public static string _17008 {
            get {
                return ResourceManager.GetString("17008", resourceCulture);
            }
        }
        
        public static string _17009 {
            get {
                return ResourceManager.GetString("17009", resourceCulture);
            }
        }
        
        public static string _17010 {
            get {
                return ResourceManager.GetString("17010", resourceCulture);
            }
        }
        
        public static string _17011 {
            get {
                return ResourceManager.GetString("17011", resourceCulture);
            }
        }
        
        public static string _17012 {
            get {
                return ResourceManager.GetString("17012", resourceCulture);
            }
        }
        
        public static string _17013 {
            get {
                return ResourceManager.GetString("17013", resourceCulture);
            }
        }
        
        public static string _17099 {
            get {
                return ResourceManager.GetString("17099", resourceCulture);
            }
        }
        
        public static string _18 {
            get {
                return ResourceManager.GetString("18", resourceCulture);
            }
        }
        
        public static string _19 {
            get {
                return ResourceManager.GetString("19", resourceCulture);
            }
        }
        
        public static string _20 {
            get {
                return ResourceManager.GetString("20", resourceCulture);
            }
        }
        
        public static string _2001 {
            get {
                return ResourceManager.GetString("2001", resourceCulture);
            }
        }
        
        public static string _20011 {
            get {
                return ResourceManager.GetString("20011", resourceCulture);
            }
        }
        
        public static string _2002 {
            get {
                return ResourceManager.GetString("2002", resourceCulture);
            }
        }
        
        public static string _21 {
            get {
                return ResourceManager.GetString("21", resourceCulture);
            }
        }
        
        public static string _22 {
            get {
                return ResourceManager.GetString("22", resourceCulture);
            }
        }
        
        public static string _23 {
            get {
                return ResourceManager.GetString("23", resourceCulture);
            }
        }
        
        public static string _24 {
            get {
                return ResourceManager.GetString("24", resourceCulture);
            }
        }
        
        public static string _25 {
            get {
                return ResourceManager.GetString("25", resourceCulture);
            }
        }
        
        public static string _26 {
            get {
                return ResourceManager.GetString("26", resourceCulture);
            }
        }
        
        public static string _27 {
            get {
                return ResourceManager.GetString("27", resourceCulture);
            }
        }
        
        public static string _28 {
            get {
                return ResourceManager.GetString("28", resourceCulture);
            }
        }
        
        public static string _29 {
            get {
                return ResourceManager.GetString("29", resourceCulture);
            }
        }
        
        public static string _30 {
            get {
                return ResourceManager.GetString("30", resourceCulture);
            }
        }
        
        public static string _3001 {
            get {
                return ResourceManager.GetString("3001", resourceCulture);
            }
        }
        
        public static string _3002 {
            get {
                return ResourceManager.GetString("3002", resourceCulture);
            }
        }
        
        public static string _3003 {
            get {
                return ResourceManager.GetString("3003", resourceCulture);
            }
        }
        
        public static string _3004 {
            get {
                return ResourceManager.GetString("3004", resourceCulture);
            }
        }
        
        public static string _3005 {
            get {
                return ResourceManager.GetString("3005", resourceCulture);
            }
        }
        
        public static string _3006 {
            get {
                return ResourceManager.GetString("3006", resourceCulture);
            }
        }
        
        public static string _3007 {
            get {
                return ResourceManager.GetString("3007", resourceCulture);
            }
        }
        
        public static string _3008 {
            get {
                return ResourceManager.GetString("3008", resourceCulture);
            }
        }
        
        public static string _3009 {
            get {
                return ResourceManager.GetString("3009", resourceCulture);
            }
        }
        
        public static string _3010 {
            get {
                return ResourceManager.GetString("3010", resourceCulture);
            }
        }
        
        public static string _3011 {
            get {
                return ResourceManager.GetString("3011", resourceCulture);
            }
        }
        
        public static string _3012 {
            get {
                return ResourceManager.GetString("3012", resourceCulture);
            }
        }
        
        public static string _3013 {
            get {
                return ResourceManager.GetString("3013", resourceCulture);
            }
        }
        
        public static string _3014 {
            get {
                return ResourceManager.GetString("3014", resourceCulture);
            }
        }
        
        public static string _3015 {
            get {
                return ResourceManager.GetString("3015", resourceCulture);
            }
        }
        
        public static string _3016 {
            get {
                return ResourceManager.GetString("3016", resourceCulture);
            }
        }
        
        public static string _3017 {
            get {
                return ResourceManager.GetString("3017", resourceCulture);
            }
        }
        
        public static string _3018 {
            get {
                return ResourceManager.GetString("3018", resourceCulture);
            }
        }
        
        public static string _3019 {
            get {
                return ResourceManager.GetString("3019", resourceCulture);
            }
        }
        
        public static string _3020 {
            get {
                return ResourceManager.GetString("3020", resourceCulture);
            }
        }
        
        public static string _3021 {
            get {
                return ResourceManager.GetString("3021", resourceCulture);
            }
        }
        
        public static string _3022 {
            get {
                return ResourceManager.GetString("3022", resourceCulture);
            }
        }
        
        public static string _3023 {
            get {
                return ResourceManager.GetString("3023", resourceCulture);
            }
        }
        
        public static string _3024 {
            get {
                return ResourceManager.GetString("3024", resourceCulture);
            }
        }
        
        public static string _3025 {
            get {
                return ResourceManager.GetString("3025", resourceCulture);
            }
        }
        
        public static string _3026 {
            get {
                return ResourceManager.GetString("3026", resourceCulture);
            }
        }
        
        public static string _3027 {
            get {
                return ResourceManager.GetString("3027", resourceCulture);
            }
        }
        
        public static string _3028 {
            get {
                return ResourceManager.GetString("3028", resourceCulture);
            }
        }
        
        public static string _3029 {
            get {
                return ResourceManager.GetString("3029", resourceCulture);
            }
        }
        
        public static string _3030 {
            get {
                return ResourceManager.GetString("3030", resourceCulture);
            }
        }
        
        public static string _3031 {
            get {
                return ResourceManager.GetString("3031", resourceCulture);
            }
        }
        
        public static string _3032 {
            get {
                return ResourceManager.GetString("3032", resourceCulture);
            }
        }
        
        public static string _3033 {
            get {
                return ResourceManager.GetString("3033", resourceCulture);
            }
        }
        
        public static string _3034 {
            get {
                return ResourceManager.GetString("3034", resourceCulture);
            }
        }
        
        public static string _3035 {
            get {
                return ResourceManager.GetString("3035", resourceCulture);
            }
        }
        
        public static string _3036 {
            get {
                return ResourceManager.GetString("3036", resourceCulture);
            }
        }
        
        public static string _3037 {
            get {
                return ResourceManager.GetString("3037", resourceCulture);
            }
        }
        
        public static string _3038 {
            get {
                return ResourceManager.GetString("3038", resourceCulture);
            }
        }
        
        public static string _3039 {
            get {
                return ResourceManager.GetString("3039", resourceCulture);
            }
        }
        
        public static string _3040 {
            get {
                return ResourceManager.GetString("3040", resourceCulture);
            }
        }
        
        public static string _3041 {
            get {
                return ResourceManager.GetString("3041", resourceCulture);
            }
        }
        
        public static string _3042 {
            get {
                return ResourceManager.GetString("3042", resourceCulture);
            }
        }
        
        public static string _3043 {
            get {
                return ResourceManager.GetString("3043", resourceCulture);
            }
        }
        
        public static string _3044 {
            get {
                return ResourceManager.GetString("3044", resourceCulture);
            }
        }
        
        public static string _3045 {
            get {
                return ResourceManager.GetString("3045", resourceCulture);
            }
        }
        
        public static string _3046 {
            get {
                return ResourceManager.GetString("3046", resourceCulture);
            }
        }
        
        public static string _3047 {
            get {
                return ResourceManager.GetString("3047", resourceCulture);
            }
        }
        
        public static string _3048 {
            get {
                return ResourceManager.GetString("3048", resourceCulture);
            }
        }
        
        public static string _3049 {
            get {
                return ResourceManager.GetString("3049", resourceCulture);
            }
        }
        
        public static string _3050 {
            get {
                return ResourceManager.GetString("3050", resourceCulture);
            }
        }
        
        public static string _3051 {
            get {
                return ResourceManager.GetString("3051", resourceCulture);
            }
        }
        
        public static string _3052 {
            get {
                return ResourceManager.GetString("3052", resourceCulture);
            }
        }
        
        public static string _3053 {
            get {
                return ResourceManager.GetString("3053", resourceCulture);
            }
        }
        
        public static string _3054 {
            get {
                return ResourceManager.GetString("3054", resourceCulture);
            }
        }
        
        public static string _3055 {
            get {
                return ResourceManager.GetString("3055", resourceCulture);
            }
        }
        
        public static string _3056 {
            get {
                return ResourceManager.GetString("3056", resourceCulture);
            }
        }
        
        public static string _3057 {
            get {
                return ResourceManager.GetString("3057", resourceCulture);
            }
        }
        
        public static string _3058 {
            get {
                return ResourceManager.GetString("3058", resourceCulture);
            }
        }
        
        public static string _3059 {
            get {
                return ResourceManager.GetString("3059", resourceCulture);
            }
        }
        
        public static string _3060 {
            get {
                return ResourceManager.GetString("3060", resourceCulture);
            }
        }
        
        public static string _3061 {
            get {
                return ResourceManager.GetString("3061", resourceCulture);
            }
        }
        
        public static string _3062 {
            get {
                return ResourceManager.GetString("3062", resourceCulture);
            }
        }
        
        public static string _3063 {
            get {
                return ResourceManager.GetString("3063", resourceCulture);
            }
        }
        
        public static string _3064 {
            get {
                return ResourceManager.GetString("3064", resourceCulture);
            }
        }
        
        public static string _3065 {
            get {
                return ResourceManager.GetString("3065", resourceCulture);
            }
        }
        
        public static string _3066 {
            get {
                return ResourceManager.GetString("3066", resourceCulture);
            }
        }
        
        public static string _3067 {
            get {
                return ResourceManager.GetString("3067", resourceCulture);
            }
        }
        
        public static string _3068 {
            get {
                return ResourceManager.GetString("3068", resourceCulture);
            }
        }
        
        public static string _3069 {
            get {
                return ResourceManager.GetString("3069", resourceCulture);
            }
        }
        
        public static string _3070 {
            get {
                return ResourceManager.GetString("3070", resourceCulture);
            }
        }
        
        public static string _3071 {
            get {
                return ResourceManager.GetString("3071", resourceCulture);
            }
        }
        
        public static string _3072 {
            get {
                return ResourceManager.GetString("3072", resourceCulture);
            }
        }
        
        public static string _3073 {
            get {
                return ResourceManager.GetString("3073", resourceCulture);
            }
        }
        
        public static string _3074 {
            get {
                return ResourceManager.GetString("3074", resourceCulture);
            }
        }
        
        public static string _3075 {
            get {
                return ResourceManager.GetString("3075", resourceCulture);
            }
        }
        
        public static string _3076 {
            get {
                return ResourceManager.GetString("3076", resourceCulture);
            }
        }
        
        public static string _3077 {
            get {
                return ResourceManager.GetString("3077", resourceCulture);
            }
        }
        
        public static string _3078 {
            get {
                return ResourceManager.GetString("3078", resourceCulture);
            }
        }
        
        public static string _3079 {
            get {
                return ResourceManager.GetString("3079", resourceCulture);
            }
        }
        
        public static string _3080 {
            get {
                return ResourceManager.GetString("3080", resourceCulture);
            }
        }
        
        public static string _3081 {
            get {
                return ResourceManager.GetString("3081", resourceCulture);
            }
        }
        
        public static string _3082 {
            get {
                return ResourceManager.GetString("3082", resourceCulture);
            }
        }
        
        public static string _31 {
            get {
                return ResourceManager.GetString("31", resourceCulture);
            }
        }
        
        public static string _36 {
            get {
                return ResourceManager.GetString("36", resourceCulture);
            }
        }
        
        public static string _4001 {
            get {
                return ResourceManager.GetString("4001", resourceCulture);
            }
        }
        
        public static string _4002 {
            get {
                return ResourceManager.GetString("4002", resourceCulture);
            }
        }
        
        public static string _4003 {
            get {
                return ResourceManager.GetString("4003", resourceCulture);
            }
        }
        
        public static string _4004 {
            get {
                return ResourceManager.GetString("4004", resourceCulture);
            }
        }
        
        public static string _4005 {
            get {
                return ResourceManager.GetString("4005", resourceCulture);
            }
        }
        
        public static string _4006 {
            get {
                return ResourceManager.GetString("4006", resourceCulture);
            }
        }
        
        public static string _4007 {
            get {
                return ResourceManager.GetString("4007", resourceCulture);
            }
        }
        
        public static string _4008 {
            get {
                return ResourceManager.GetString("4008", resourceCulture);
            }
        }
        
        public static string _4009 {
            get {
                return ResourceManager.GetString("4009", resourceCulture);
            }
        }
        
        public static string _4010 {
            get {
                return ResourceManager.GetString("4010", resourceCulture);
            }
        }
        
        public static string _4011 {
            get {
                return ResourceManager.GetString("4011", resourceCulture);
            }
        }
        
        public static string _4012 {
            get {
                return ResourceManager.GetString("4012", resourceCulture);
            }
        }
        
        public static string _4013 {
            get {
                return ResourceManager.GetString("4013", resourceCulture);
            }
        }
        
        public static string _4014 {
            get {
                return ResourceManager.GetString("4014", resourceCulture);
            }
        }
        
        public static string _4015 {
            get {
                return ResourceManager.GetString("4015", resourceCulture);
            }
        }
        
        public static string _4016 {
            get {
                return ResourceManager.GetString("4016", resourceCulture);
            }
        }
        
        public static string _4017 {
            get {
                return ResourceManager.GetString("4017", resourceCulture);
            }
        }
        
        public static string _4018 {
            get {
                return ResourceManager.GetString("4018", resourceCulture);
            }
        }
        
        public static string _4019 {
            get {
                return ResourceManager.GetString("4019", resourceCulture);
            }
        }
        
        public static string _4020 {
            get {
                return ResourceManager.GetString("4020", resourceCulture);
            }
        }
        
        public static string _4021 {
            get {
                return ResourceManager.GetString("4021", resourceCulture);
            }
        }
        
        public static string _4022 {
            get {
                return ResourceManager.GetString("4022", resourceCulture);
            }
        }
        
        public static string _4023 {
            get {
                return ResourceManager.GetString("4023", resourceCulture);
            }
        }
        
        public static string _4024 {
            get {
                return ResourceManager.GetString("4024", resourceCulture);
            }
        }
        
        public static string _4025 {
            get {
                return ResourceManager.GetString("4025", resourceCulture);
            }
        }
        
        public static string _4026 {
            get {
                return ResourceManager.GetString("4026", resourceCulture);
            }
        }
        
        public static string _4027 {
            get {
                return ResourceManager.GetString("4027", resourceCulture);
            }
        }
        
        public static string _4028 {
            get {
                return ResourceManager.GetString("4028", resourceCulture);
            }
        }
        
        public static string _4029 {
            get {
                return ResourceManager.GetString("4029", resourceCulture);
            }
        }
        
        public static string _4030 {
            get {
                return ResourceManager.GetString("4030", resourceCulture);
            }
        }
        
        public static string _4031 {
            get {
                return ResourceManager.GetString("4031", resourceCulture);
            }
        }
        
        public static string _4032 {
            get {
                return ResourceManager.GetString("4032", resourceCulture);
            }
        }
        
        public static string _4033 {
            get {
                return ResourceManager.GetString("4033", resourceCulture);
            }
        }
        
        public static string _4034 {
            get {
                return ResourceManager.GetString("4034", resourceCulture);
            }
        }
        
        public static string _4035 {
            get {
                return ResourceManager.GetString("4035", resourceCulture);
            }
        }
        
        public static string _4036 {
            get {
                return ResourceManager.GetString("4036", resourceCulture);
            }
        }
        
        public static string _4037 {
            get {
                return ResourceManager.GetString("4037", resourceCulture);
            }
        }
        
        public static string _4038 {
            get {
                return ResourceManager.GetString("4038", resourceCulture);
            }
        }
        
        public static string _4039 {
            get {
                return ResourceManager.GetString("4039", resourceCulture);
            }
        }
        
        public static string _4040 {
            get {
                return ResourceManager.GetString("4040", resourceCulture);
            }
        }
        
        public static string _4041 {
            get {
                return ResourceManager.GetString("4041", resourceCulture);
            }
        }
        
        public static string _4042 {
            get {
                return ResourceManager.GetString("4042", resourceCulture);
            }
        }
        
        public static string _4043 {
            get {
                return ResourceManager.GetString("4043", resourceCulture);
            }
        }
        
        public static string _4044 {
            get {
                return ResourceManager.GetString("4044", resourceCulture);
            }
        }
        
        public static string _4045 {
            get {
                return ResourceManager.GetString("4045", resourceCulture);
            }
        }
        
        public static string _4046 {
            get {
                return ResourceManager.GetString("4046", resourceCulture);
            }
        }
        
        public static string _4047 {
            get {
                return ResourceManager.GetString("4047", resourceCulture);
            }
        }
        
        public static string _4048 {
            get {
                return ResourceManager.GetString("4048", resourceCulture);
            }
        }
        
        public static string _4049 {
            get {
                return ResourceManager.GetString("4049", resourceCulture);
            }
        }
        
        public static string _4050 {
            get {
                return ResourceManager.GetString("4050", resourceCulture);
            }
        }
        
        public static string _4051 {
            get {
                return ResourceManager.GetString("4051", resourceCulture);
            }
        }
        
        public static string _4052 {
            get {
                return ResourceManager.GetString("4052", resourceCulture);
            }
        }
        
        public static string _4053 {
            get {
                return ResourceManager.GetString("4053", resourceCulture);
            }
        }
        
        public static string _4054 {
            get {
                return ResourceManager.GetString("4054", resourceCulture);
            }
        }
        
        public static string _4055 {
            get {
                return ResourceManager.GetString("4055", resourceCulture);
            }
        }
        
        public static string _4056 {
            get {
                return ResourceManager.GetString("4056", resourceCulture);
            }
        }
        
        public static string _4057 {
            get {
                return ResourceManager.GetString("4057", resourceCulture);
            }
        }
        
        public static string _4058 {
            get {
                return ResourceManager.GetString("4058", resourceCulture);
            }
        }
        
        public static string _4059 {
            get {
                return ResourceManager.GetString("4059", resourceCulture);
            }
        }
        
        public static string _4060 {
            get {
                return ResourceManager.GetString("4060", resourceCulture);
            }
        }
        
        public static string _4061 {
            get {
                return ResourceManager.GetString("4061", resourceCulture);
            }
        }
        
        public static string _4062 {
            get {
                return ResourceManager.GetString("4062", resourceCulture);
            }
        }
        
        public static string _4063 {
            get {
                return ResourceManager.GetString("4063", resourceCulture);
            }
        }
        
        public static string _4064 {
            get {
                return ResourceManager.GetString("4064", resourceCulture);
            }
        }
        
        public static string _4065 {
            get {
                return ResourceManager.GetString("4065", resourceCulture);
            }
        }
        
        public static string _4066 {
            get {
                return ResourceManager.GetString("4066", resourceCulture);
            }
        }
        
        public static string _4067 {
            get {
                return ResourceManager.GetString("4067", resourceCulture);
            }
        }
        
        public static string _4068 {
            get {
                return ResourceManager.GetString("4068", resourceCulture);
            }
        }
        
        public static string _4069 {
            get {
                return ResourceManager.GetString("4069", resourceCulture);
            }
        }
        
        public static string _4070 {
            get {
                return ResourceManager.GetString("4070", resourceCulture);
            }
        }
        
        public static string _4071 {
            get {
                return ResourceManager.GetString("4071", resourceCulture);
            }
        }
        
        public static string _4072 {
            get {
                return ResourceManager.GetString("4072", resourceCulture);
            }
        }
        
        public static string _4073 {
            get {
                return ResourceManager.GetString("4073", resourceCulture);
            }
        }
        
        public static string _4074 {
            get {
                return ResourceManager.GetString("4074", resourceCulture);
            }
        }
        
        public static string _4075 {
            get {
                return ResourceManager.GetString("4075", resourceCulture);
            }
        }
        
        public static string _4076 {
            get {
                return ResourceManager.GetString("4076", resourceCulture);
            }
        }
        
        public static string _4077 {
            get {
                return ResourceManager.GetString("4077", resourceCulture);
            }
        }
        
        public static string _4078 {
            get {
                return ResourceManager.GetString("4078", resourceCulture);
            }
        }
        
        public static string _4079 {
            get {
                return ResourceManager.GetString("4079", resourceCulture);
            }
        }
        
        public static string _4080 {
            get {
                return ResourceManager.GetString("4080", resourceCulture);
            }
        }
        
        public static string _4081 {
            get {
                return ResourceManager.GetString("4081", resourceCulture);
            }
        }
        
        public static string _4082 {
            get {
                return ResourceManager.GetString("4082", resourceCulture);
            }
        }
        
        public static string _4083 {
            get {
                return ResourceManager.GetString("4083", resourceCulture);
            }
        }
        
        public static string _4084 {
            get {
                return ResourceManager.GetString("4084", resourceCulture);
            }
        }
        
        public static string _4085 {
            get {
                return ResourceManager.GetString("4085", resourceCulture);
            }
        }
        
        public static string _4086 {
            get {
                return ResourceManager.GetString("4086", resourceCulture);
            }
        }
        
        public static string _4087 {
            get {
                return ResourceManager.GetString("4087", resourceCulture);
            }
        }
        
        public static string _4088 {
            get {
                return ResourceManager.GetString("4088", resourceCulture);
            }
        }
        
        public static string _4089 {
            get {
                return ResourceManager.GetString("4089", resourceCulture);
            }
        }
        
        public static string _4090 {
            get {
                return ResourceManager.GetString("4090", resourceCulture);
            }
        }
        
        public static string _4091 {
            get {
                return ResourceManager.GetString("4091", resourceCulture);
            }
        }
        
        public static string _4092 {
            get {
                return ResourceManager.GetString("4092", resourceCulture);
            }
        }
        
        public static string _4093 {
            get {
                return ResourceManager.GetString("4093", resourceCulture);
            }
        }
        
        public static string _4094 {
            get {
                return ResourceManager.GetString("4094", resourceCulture);
            }
        }
        
        public static string _4095 {
            get {
                return ResourceManager.GetString("4095", resourceCulture);
            }
        }
        
        public static string _4096 {
            get {
                return ResourceManager.GetString("4096", resourceCulture);
            }
        }
        
        public static string _4097 {
            get {
                return ResourceManager.GetString("4097", resourceCulture);
            }
        }
        
        public static string _4098 {
            get {
                return ResourceManager.GetString("4098", resourceCulture);
            }
        }
        
        public static string _4099 {
            get {
                return ResourceManager.GetString("4099", resourceCulture);
            }
        }
        
        public static string _4100 {
            get {
                return ResourceManager.GetString("4100", resourceCulture);
            }
        }
        
        public static string _4101 {
            get {
                return ResourceManager.GetString("4101", resourceCulture);
            }
        }
        
        public static string _4102 {
            get {
                return ResourceManager.GetString("4102", resourceCulture);
            }
        }
        
        public static string _4103 {
            get {
                return ResourceManager.GetString("4103", resourceCulture);
            }
        }
        
        public static string _4104 {
            get {
                return ResourceManager.GetString("4104", resourceCulture);
            }
        }
        
        public static string _4105 {
            get {
                return ResourceManager.GetString("4105", resourceCulture);
            }
        }
        
        public static string _4106 {
            get {
                return ResourceManager.GetString("4106", resourceCulture);
            }
        }
        
        public static string _4107 {
            get {
                return ResourceManager.GetString("4107", resourceCulture);
            }
        }
        
        public static string _4108 {
            get {
                return ResourceManager.GetString("4108", resourceCulture);
            }
        }
        
        public static string _4109 {
            get {
                return ResourceManager.GetString("4109", resourceCulture);
            }
        }
        
        public static string _4110 {
            get {
                return ResourceManager.GetString("4110", resourceCulture);
            }
        }
        
        public static string _4111 {
            get {
                return ResourceManager.GetString("4111", resourceCulture);
            }
        }
        
        public static string _4112 {
            get {
                return ResourceManager.GetString("4112", resourceCulture);
            }
        }
        
        public static string _4113 {
            get {
                return ResourceManager.GetString("4113", resourceCulture);
            }
        }
        
        public static string _4114 {
            get {
                return ResourceManager.GetString("4114", resourceCulture);
            }
        }
        
        public static string _4115 {
            get {
                return ResourceManager.GetString("4115", resourceCulture);
            }
        }
        
        public static string _4116 {
            get {
                return ResourceManager.GetString("4116", resourceCulture);
            }
        }
        
        public static string _4117 {
            get {
                return ResourceManager.GetString("4117", resourceCulture);
            }
        }
        
        public static string _4118 {
            get {
                return ResourceManager.GetString("4118", resourceCulture);
            }
        }
        
        public static string _4119 {
            get {
                return ResourceManager.GetString("4119", resourceCulture);
            }
        }
        
        public static string _4120 {
            get {
                return ResourceManager.GetString("4120", resourceCulture);
            }
        }
        
        public static string _4121 {
            get {
                return ResourceManager.GetString("4121", resourceCulture);
            }
        }
        
        public static string _4122 {
            get {
                return ResourceManager.GetString("4122", resourceCulture);
            }
        }
        
        public static string _4123 {
            get {
                return ResourceManager.GetString("4123", resourceCulture);
            }
        }
        
        public static string _4124 {
            get {
                return ResourceManager.GetString("4124", resourceCulture);
            }
        }
        
        public static string _4125 {
            get {
                return ResourceManager.GetString("4125", resourceCulture);
            }
        }
        
        public static string _4126 {
            get {
                return ResourceManager.GetString("4126", resourceCulture);
            }
        }
        
        public static string _4127 {
            get {
                return ResourceManager.GetString("4127", resourceCulture);
            }
        }
        
        public static string _4128 {
            get {
                return ResourceManager.GetString("4128", resourceCulture);
            }
        }
        
        public static string _4129 {
            get {
                return ResourceManager.GetString("4129", resourceCulture);
            }
        }
        
        public static string _4130 {
            get {
                return ResourceManager.GetString("4130", resourceCulture);
            }
        }
        
        public static string _4131 {
            get {
                return ResourceManager.GetString("4131", resourceCulture);
            }
        }
        
        public static string _4132 {
            get {
                return ResourceManager.GetString("4132", resourceCulture);
            }
        }
        
        public static string _4133 {
            get {
                return ResourceManager.GetString("4133", resourceCulture);
            }
        }
        
        public static string _4134 {
            get {
                return ResourceManager.GetString("4134", resourceCulture);
            }
        }
        
        public static string _4135 {
            get {
                return ResourceManager.GetString("4135", resourceCulture);
            }
        }
        
        public static string _4136 {
            get {
                return ResourceManager.GetString("4136", resourceCulture);
            }
        }
        
        public static string _4137 {
            get {
                return ResourceManager.GetString("4137", resourceCulture);
            }
        }
        
        public static string _4138 {
            get {
                return ResourceManager.GetString("4138", resourceCulture);
            }
        }
        
        public static string _4139 {
            get {
                return ResourceManager.GetString("4139", resourceCulture);
            }
        }
        
        public static string _4140 {
            get {
                return ResourceManager.GetString("4140", resourceCulture);
            }
        }
        
        public static string _4141 {
            get {
                return ResourceManager.GetString("4141", resourceCulture);
            }
        }
        
        public static string _4142 {
            get {
                return ResourceManager.GetString("4142", resourceCulture);
            }
        }
        
        public static string _4143 {
            get {
                return ResourceManager.GetString("4143", resourceCulture);
            }
        }
        
        public static string _4144 {
            get {
                return ResourceManager.GetString("4144", resourceCulture);
            }
        }
        
        public static string _4145 {
            get {
                return ResourceManager.GetString("4145", resourceCulture);
            }
        }
        
        public static string _4146 {
            get {
                return ResourceManager.GetString("4146", resourceCulture);
            }
        }
        
        public static string _4147 {
            get {
                return ResourceManager.GetString("4147", resourceCulture);
            }
        }
        
        public static string _4148 {
            get {
                return ResourceManager.GetString("4148", resourceCulture);
            }
        }
        
        public static string _4149 {
            get {
                return ResourceManager.GetString("4149", resourceCulture);
            }
        }
        
        public static string _4150 {
            get {
                return ResourceManager.GetString("4150", resourceCulture);
            }
        }
        
        public static string _4151 {
            get {
                return ResourceManager.GetString("4151", resourceCulture);
            }
        }
        
        public static string _4152 {
            get {
                return ResourceManager.GetString("4152", resourceCulture);
            }
        }
        
        public static string _4153 {
            get {
                return ResourceManager.GetString("4153", resourceCulture);
            }
        }
        
        public static string _4154 {
            get {
                return ResourceManager.GetString("4154", resourceCulture);
            }
        }
        
        public static string _4155 {
            get {
                return ResourceManager.GetString("4155", resourceCulture);
            }
        }
        
        public static string _4156 {
            get {
                return ResourceManager.GetString("4156", resourceCulture);
            }
        }
        
        public static string _5000 {
            get {
                return ResourceManager.GetString("5000", resourceCulture);
            }
        }
        
        public static string _5144 {
            get {
                return ResourceManager.GetString("-5144", resourceCulture);
            }
        }
        
        public static string _5145 {
            get {
                return ResourceManager.GetString("-5145", resourceCulture);
            }
        }
        
        public static string _5146 {
            get {
                return ResourceManager.GetString("-5146", resourceCulture);
            }
        }
        
        public static string _5147 {
            get {
                return ResourceManager.GetString("-5147", resourceCulture);
            }
        }
        
        public static string _5148 {
            get {
                return ResourceManager.GetString("-5148", resourceCulture);
            }
        }
        
        public static string _5149 {
            get {
                return ResourceManager.GetString("-5149", resourceCulture);
            }
        }
        
        public static string _5150 {
            get {
                return ResourceManager.GetString("-5150", resourceCulture);
            }
        }
        
        public static string _5151 {
            get {
                return ResourceManager.GetString("-5151", resourceCulture);
            }
        }
        
        public static string _5152 {
            get {
                return ResourceManager.GetString("-5152", resourceCulture);
            }
        }
        
        public static string _5153 {
            get {
                return ResourceManager.GetString("-5153", resourceCulture);
            }
        }
        
        public static string _5154 {
            get {
                return ResourceManager.GetString("-5154", resourceCulture);
            }
        }
        
        public static string _5155 {
            get {
                return ResourceManager.GetString("-5155", resourceCulture);
            }
        }
        
        public static string _5156 {
            get {
                return ResourceManager.GetString("-5156", resourceCulture);
            }
        }
        
        public static string _5157 {
            get {
                return ResourceManager.GetString("-5157", resourceCulture);
            }
        }
        
        public static string _5158 {
            get {
                return ResourceManager.GetString("-5158", resourceCulture);
            }
        }
        
        public static string _5159 {
            get {
                return ResourceManager.GetString("-5159", resourceCulture);
            }
        }
        
        public static string _5160 {
            get {
                return ResourceManager.GetString("-5160", resourceCulture);
            }
        }
        
        public static string _5161 {
            get {
                return ResourceManager.GetString("-5161", resourceCulture);
            }
        }
        
        public static string _5162 {
            get {
                return ResourceManager.GetString("-5162", resourceCulture);
            }
        }
        
        public static string _5163 {
            get {
                return ResourceManager.GetString("-5163", resourceCulture);
            }
        }
        
        public static string _5164 {
            get {
                return ResourceManager.GetString("-5164", resourceCulture);
            }
        }
        
        public static string _5165 {
            get {
                return ResourceManager.GetString("-5165", resourceCulture);
            }
        }
        
        public static string _5166 {
            get {
                return ResourceManager.GetString("-5166", resourceCulture);
            }
        }
        
        public static string _5167 {
            get {
                return ResourceManager.GetString("-5167", resourceCulture);
            }
        }
        
        public static string _5168 {
            get {
                return ResourceManager.GetString("-5168", resourceCulture);
            }
        }
        
        public static string _5169 {
            get {
                return ResourceManager.GetString("-5169", resourceCulture);
            }
        }
        
        public static string _5170 {
            get {
                return ResourceManager.GetString("-5170", resourceCulture);
            }
        }
        
        public static string _5171 {
            get {
                return ResourceManager.GetString("-5171", resourceCulture);
            }
        }
        
        public static string _5172 {
            get {
                return ResourceManager.GetString("-5172", resourceCulture);
            }
        }
        
        public static string _5173 {
            get {
                return ResourceManager.GetString("-5173", resourceCulture);
            }
        }
        
        public static string _5174 {
            get {
                return ResourceManager.GetString("-5174", resourceCulture);
            }
        }
        
        public static string _5175 {
            get {
                return ResourceManager.GetString("-5175", resourceCulture);
            }
        }
        
        public static string _5176 {
            get {
                return ResourceManager.GetString("-5176", resourceCulture);
            }
        }
        
        public static string _5177 {
            get {
                return ResourceManager.GetString("-5177", resourceCulture);
            }
        }
        
        public static string _5178 {
            get {
                return ResourceManager.GetString("-5178", resourceCulture);
            }
        }
        
        public static string _5179 {
            get {
                return ResourceManager.GetString("-5179", resourceCulture);
            }
        }
        
        public static string _5180 {
            get {
                return ResourceManager.GetString("-5180", resourceCulture);
            }
        }
        
        public static string _5181 {
            get {
                return ResourceManager.GetString("-5181", resourceCulture);
            }
        }
        
        public static string _5182 {
            get {
                return ResourceManager.GetString("-5182", resourceCulture);
            }
        }
        
        public static string _5183 {
            get {
                return ResourceManager.GetString("-5183", resourceCulture);
            }
        }
        
        public static string _5184 {
            get {
                return ResourceManager.GetString("-5184", resourceCulture);
            }
        }
        
        public static string _5185 {
            get {
                return ResourceManager.GetString("-5185", resourceCulture);
            }
        }
        
        public static string _5186 {
            get {
                return ResourceManager.GetString("-5186", resourceCulture);
            }
        }
        
        public static string _5187 {
            get {
                return ResourceManager.GetString("-5187", resourceCulture);
            }
        }
        
        public static string _5188 {
            get {
                return ResourceManager.GetString("-5188", resourceCulture);
            }
        }
        
        public static string _5189 {
            get {
                return ResourceManager.GetString("-5189", resourceCulture);
            }
        }
        
        public static string _5190 {
            get {
                return ResourceManager.GetString("-5190", resourceCulture);
            }
        }
        
        public static string _5191 {
            get {
                return ResourceManager.GetString("-5191", resourceCulture);
            }
        }
        
        public static string _5192 {
            get {
                return ResourceManager.GetString("-5192", resourceCulture);
            }
        }
        
        public static string _5193 {
            get {
                return ResourceManager.GetString("-5193", resourceCulture);
            }
        }
        
        public static string _5194 {
            get {
                return ResourceManager.GetString("-5194", resourceCulture);
            }
        }
        
        public static string _5195 {
            get {
                return ResourceManager.GetString("-5195", resourceCulture);
            }
        }
        
        public static string _5196 {
            get {
                return ResourceManager.GetString("-5196", resourceCulture);
            }
        }
        
        public static string _5197 {
            get {
                return ResourceManager.GetString("-5197", resourceCulture);
            }
        }
        
        public static string _5199 {
            get {
                return ResourceManager.GetString("-5199", resourceCulture);
            }
        }
        
        public static string _5200 {
            get {
                return ResourceManager.GetString("-5200", resourceCulture);
            }
        }
        
        public static string _5201 {
            get {
                return ResourceManager.GetString("-5201", resourceCulture);
            }
        }
        
        public static string _5202 {
            get {
                return ResourceManager.GetString("-5202", resourceCulture);
            }
        }
        
        public static string _5230 {
            get {
                return ResourceManager.GetString("-5230", resourceCulture);
            }
        }
        
        public static string _5231 {
            get {
                return ResourceManager.GetString("-5231", resourceCulture);
            }
        }
        
        public static string _5232 {
            get {
                return ResourceManager.GetString("-5232", resourceCulture);
            }
        }
        
        public static string _5233 {
            get {
                return ResourceManager.GetString("-5233", resourceCulture);
            }
        }
        
        public static string _5234 {
            get {
                return ResourceManager.GetString("-5234", resourceCulture);
            }
        }
        
        public static string _5235 {
            get {
                return ResourceManager.GetString("-5235", resourceCulture);
            }
        }
        
        public static string _5298 {
            get {
                return ResourceManager.GetString("-5298", resourceCulture);
            }
        }
        
        public static string _5299 {
            get {
                return ResourceManager.GetString("-5299", resourceCulture);
            }
        }
        
        public static string _5300 {
            get {
                return ResourceManager.GetString("-5300", resourceCulture);
            }
        }
        
        public static string _5301 {
            get {
                return ResourceManager.GetString("-5301", resourceCulture);
            }
        }
        
        public static string _5302 {
            get {
                return ResourceManager.GetString("-5302", resourceCulture);
            }
        }
        
        public static string _5303 {
            get {
                return ResourceManager.GetString("-5303", resourceCulture);
            }
        }
        
        public static string _5304 {
            get {
                return ResourceManager.GetString("-5304", resourceCulture);
            }
        }
        
        public static string _5305 {
            get {
                return ResourceManager.GetString("-5305", resourceCulture);
            }
        }
        
        public static string _5306 {
            get {
                return ResourceManager.GetString("-5306", resourceCulture);
            }
        }
        
        public static string _5307 {
            get {
                return ResourceManager.GetString("-5307", resourceCulture);
            }
        }
        
        public static string _5308 {
            get {
                return ResourceManager.GetString("-5308", resourceCulture);
            }
        }
        
        public static string _5309 {
            get {
                return ResourceManager.GetString("-5309", resourceCulture);
            }
        }
        
        public static string _5310 {
            get {
                return ResourceManager.GetString("-5310", resourceCulture);
            }
        }
        
        public static string _5311 {
            get {
                return ResourceManager.GetString("-5311", resourceCulture);
            }
        }
        
        public static string _5312 {
            get {
                return ResourceManager.GetString("-5312", resourceCulture);
            }
        }
        
        public static string _5313 {
            get {
                return ResourceManager.GetString("-5313", resourceCulture);
            }
        }
        
        public static string _5314 {
            get {
                return ResourceManager.GetString("-5314", resourceCulture);
            }
        }
        
        public static string _5315 {
            get {
                return ResourceManager.GetString("-5315", resourceCulture);
            }
        }
        
        public static string _5316 {
            get {
                return ResourceManager.GetString("-5316", resourceCulture);
            }
        }
        
        public static string _5317 {
            get {
                return ResourceManager.GetString("-5317", resourceCulture);
            }
        }
        
        public static string _5318 {
            get {
                return ResourceManager.GetString("-5318", resourceCulture);
            }
        }
        
        public static string _5319 {
            get {
                return ResourceManager.GetString("-5319", resourceCulture);
            }
        }
        
        public static string _5320 {
            get {
                return ResourceManager.GetString("-5320", resourceCulture);
            }
        }
        
        public static string _5321 {
            get {
                return ResourceManager.GetString("-5321", resourceCulture);
            }
        }
        
        public static string _5322 {
            get {
                return ResourceManager.GetString("-5322", resourceCulture);
            }
        }
        
        public static string _63 {
            get {
                return ResourceManager.GetString("63", resourceCulture);
            }
        }
        
        public static string _66 {
            get {
                return ResourceManager.GetString("66", resourceCulture);
            }
        }
        
        public static string _7000 {
            get {
                return ResourceManager.GetString("7000", resourceCulture);
            }
        }
        
        public static string _7001 {
            get {
                return ResourceManager.GetString("7001", resourceCulture);
            }
        }
        
        public static string _7002 {
            get {
                return ResourceManager.GetString("7002", resourceCulture);
            }
        }
        
        public static string _7003 {
            get {
                return ResourceManager.GetString("7003", resourceCulture);
            }
        }
        
        public static string _7004 {
            get {
                return ResourceManager.GetString("7004", resourceCulture);
            }
        }
        
        public static string _80 {
            get {
                return ResourceManager.GetString("80", resourceCulture);
            }
        }
        
        public static string _8000 {
            get {
                return ResourceManager.GetString("8000", resourceCulture);
            }
        }
        
        public static string _8001 {
            get {
                return ResourceManager.GetString("8001", resourceCulture);
            }
        }
        
        public static string _8002 {
            get {
                return ResourceManager.GetString("8002", resourceCulture);
            }
        }
        
        public static string _8003 {
            get {
                return ResourceManager.GetString("8003", resourceCulture);
            }
        }
        
        public static string _8004 {
            get {
                return ResourceManager.GetString("8004", resourceCulture);
            }
        }
        
        public static string _8005 {
            get {
                return ResourceManager.GetString("8005", resourceCulture);
            }
        }
        
        public static string _8006 {
            get {
                return ResourceManager.GetString("8006", resourceCulture);
            }
        }
        
        public static string _8007 {
            get {
                return ResourceManager.GetString("8007", resourceCulture);
            }
        }
        
        public static string _8008 {
            get {
                return ResourceManager.GetString("8008", resourceCulture);
            }
        }
        
        public static string _8009 {
            get {
                return ResourceManager.GetString("8009", resourceCulture);
            }
        }
        
        public static string _8010 {
            get {
                return ResourceManager.GetString("8010", resourceCulture);
            }
        }
        
        public static string _8011 {
            get {
                return ResourceManager.GetString("8011", resourceCulture);
            }
        }
        
        public static string _8012 {
            get {
                return ResourceManager.GetString("8012", resourceCulture);
            }
        }
        
        public static string _8013 {
            get {
                return ResourceManager.GetString("8013", resourceCulture);
            }
        }
        
        public static string _8014 {
            get {
                return ResourceManager.GetString("8014", resourceCulture);
            }
        }
        
        public static string _8015 {
            get {
                return ResourceManager.GetString("8015", resourceCulture);
            }
        }
        
        public static string _8016 {
            get {
                return ResourceManager.GetString("8016", resourceCulture);
            }
        }
        
        public static string _8017 {
            get {
                return ResourceManager.GetString("8017", resourceCulture);
            }
        }
        
        public static string _8018 {
            get {
                return ResourceManager.GetString("8018", resourceCulture);
            }
        }
        
        public static string _8019 {
            get {
                return ResourceManager.GetString("8019", resourceCulture);
            }
        }
        
        public static string _8020 {
            get {
                return ResourceManager.GetString("8020", resourceCulture);
            }
        }
        
        public static string _8021 {
            get {
                return ResourceManager.GetString("8021", resourceCulture);
            }
        }
        
        public static string _8022 {
            get {
                return ResourceManager.GetString("8022", resourceCulture);
            }
        }
        
        public static string _8023 {
            get {
                return ResourceManager.GetString("8023", resourceCulture);
            }
        }
        
        public static string _8024 {
            get {
                return ResourceManager.GetString("8024", resourceCulture);
            }
        }
        
        public static string _8025 {
            get {
                return ResourceManager.GetString("8025", resourceCulture);
            }
        }
        
        public static string _8026 {
            get {
                return ResourceManager.GetString("8026", resourceCulture);
            }
        }
        
        public static string _8027 {
            get {
                return ResourceManager.GetString("8027", resourceCulture);
            }
        }
        
        public static string _8028 {
            get {
                return ResourceManager.GetString("8028", resourceCulture);
            }
        }
        
        public static string _8029 {
            get {
                return ResourceManager.GetString("8029", resourceCulture);
            }
        }
        
        public static string _8030 {
            get {
                return ResourceManager.GetString("8030", resourceCulture);
            }
        }
        
        public static string _8031 {
            get {
                return ResourceManager.GetString("8031", resourceCulture);
            }
        }
        
        public static string _8032 {
            get {
                return ResourceManager.GetString("8032", resourceCulture);
            }
        }
        
        public static string _8033 {
            get {
                return ResourceManager.GetString("8033", resourceCulture);
            }
        }
        
        public static string _8034 {
            get {
                return ResourceManager.GetString("8034", resourceCulture);
            }
        }
        
        public static string _8035 {
            get {
                return ResourceManager.GetString("8035", resourceCulture);
            }
        }
        
        public static string _8036 {
            get {
                return ResourceManager.GetString("8036", resourceCulture);
            }
        }
        
        public static string _8037 {
            get {
                return ResourceManager.GetString("8037", resourceCulture);
            }
        }
        
        public static string _8038 {
            get {
                return ResourceManager.GetString("8038", resourceCulture);
            }
        }
        
        public static string _81 {
            get {
                return ResourceManager.GetString("81", resourceCulture);
            }
        }
        
        public static string _92 {
            get {
                return ResourceManager.GetString("92", resourceCulture);
            }
        }
        
        public static string _930 {
            get {
                return ResourceManager.GetString("-930", resourceCulture);
            }
        }
        
        public static string _951 {
            get {
                return ResourceManager.GetString("-951", resourceCulture);
            }
        }
        
        public static string _952 {
            get {
                return ResourceManager.GetString("-952", resourceCulture);
            }
        }
        
        public static string _953 {
            get {
                return ResourceManager.GetString("-953", resourceCulture);
            }
        }
        
        public static string _956 {
            get {
                return ResourceManager.GetString("-956", resourceCulture);
            }
        }
        
        public static string _957 {
            get {
                return ResourceManager.GetString("-957", resourceCulture);
            }
        }
        
        public static string _958 {
            get {
                return ResourceManager.GetString("-958", resourceCulture);
            }
        }
        
        public static string _972 {
            get {
                return ResourceManager.GetString("-972", resourceCulture);
            }
        }
        
        public static string _973 {
            get {
                return ResourceManager.GetString("-973", resourceCulture);
            }
        }
        
        public static string _974 {
            get {
                return ResourceManager.GetString("-974", resourceCulture);
            }
        }
        
        public static string _975 {
            get {
                return ResourceManager.GetString("-975", resourceCulture);
            }
        }
        
        public static string _976 {
            get {
                return ResourceManager.GetString("-976", resourceCulture);
            }
        }
        
        public static string _977 {
            get {
                return ResourceManager.GetString("-977", resourceCulture);
            }
        }
        
        public static string _978 {
            get {
                return ResourceManager.GetString("-978", resourceCulture);
            }
        }
        
        public static string _980 {
            get {
                return ResourceManager.GetString("-980", resourceCulture);
            }
        }
        
        public static string _981 {
            get {
                return ResourceManager.GetString("-981", resourceCulture);
            }
        }
        
        public static string _982 {
            get {
                return ResourceManager.GetString("-982", resourceCulture);
            }
        }
        
        public static string _983 {
            get {
                return ResourceManager.GetString("-983", resourceCulture);
            }
        }
        
        public static string _984 {
            get {
                return ResourceManager.GetString("-984", resourceCulture);
            }
        }
        
        public static string _985 {
            get {
                return ResourceManager.GetString("-985", resourceCulture);
            }
        }
        
        public static string _986 {
            get {
                return ResourceManager.GetString("-986", resourceCulture);
            }
        }
        
        public static string _987 {
            get {
                return ResourceManager.GetString("-987", resourceCulture);
            }
        }
        
        public static string _988 {
            get {
                return ResourceManager.GetString("-988", resourceCulture);
            }
        }
        
        public static string _989 {
            get {
                return ResourceManager.GetString("-989", resourceCulture);
            }
        }
        
        public static string _990 {
            get {
                return ResourceManager.GetString("-990", resourceCulture);
            }
        }
        
        public static string _991 {
            get {
                return ResourceManager.GetString("-991", resourceCulture);
            }
        }
        
        public static string _992 {
            get {
                return ResourceManager.GetString("-992", resourceCulture);
            }
        }
        
        public static string _993 {
            get {
                return ResourceManager.GetString("-993", resourceCulture);
            }
        }
        
        public static string _994 {
            get {
                return ResourceManager.GetString("-994", resourceCulture);
            }
        }
        
        public static string _995 {
            get {
                return ResourceManager.GetString("-995", resourceCulture);
            }
        }
        
        public static string _996 {
            get {
                return ResourceManager.GetString("-996", resourceCulture);
            }
        }
        
        public static string _997 {
            get {
                return ResourceManager.GetString("-997", resourceCulture);
            }
        }
        
        public static string _998 {
            get {
                return ResourceManager.GetString("-998", resourceCulture);
            }
        }
        
        public static string _999 {
            get {
                return ResourceManager.GetString("-999", resourceCulture);
            }
        }
        
        public static string ResourceType {
            get {
                return ResourceManager.GetString("ResourceType", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
