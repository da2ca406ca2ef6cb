namespace DrameTec.EasyMenu_Pro
{
    using System;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Xml;

    [Serializable]
    [ToolboxItem(false)]
    public class CSSClasses
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string AppliesTo
        {
            get
            {
                return (objectType != null ? objectType.Name : "undefined");
            }
        }
        public string ObjectType
        {
            get
            {
                try
                {
                    return objectType.FullName;
                }
                catch
                {
                    return String.Empty;
                }
            }
            set
            {
                if (objectType == null)
                {
                    System.Reflection.Assembly[] arrayOfAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                    objectType = null;
                    for (int i = arrayOfAssemblies.Length - 1; i >= 0; i--)
                        if (arrayOfAssemblies[i].GetType(value) != null)
                        {
                            objectType = arrayOfAssemblies[i].GetType(value);
                            break;
                        }

                }
            }
        }
        private Type objectType = null;

        private string _Component = "";
        public string Component
        {
            get { return _Component; }
            set { _Component = value; }
        }
        private string _ComponentOver = "";
        public string ComponentOver
        {
            get { return _ComponentOver; }
            set { _ComponentOver = value; }
        }
        private string _ComponentContentCell = "";
        public string ComponentContentCell
        {
            get { return _ComponentContentCell; }
            set { _ComponentContentCell = value; }
        }
        private string _ComponentContentCellOver = "";
        public string ComponentContentCellOver
        {
            get { return _ComponentContentCellOver; }
            set { _ComponentContentCellOver = value; }
        }
        private string _ComponentLeftRoundCornerCell = "";
        public string ComponentLeftRoundCornerCell
        {
            get { return _ComponentLeftRoundCornerCell; }
            set { _ComponentLeftRoundCornerCell = value; }
        }
        private string _ComponentLeftRoundCornerCellOver = "";
        public string ComponentLeftRoundCornerCellOver
        {
            get { return _ComponentLeftRoundCornerCellOver; }
            set { _ComponentLeftRoundCornerCellOver = value; }
        }
        private string _ComponentRightRoundCornerCell = "";
        public string ComponentRightRoundCornerCell
        {
            get { return _ComponentRightRoundCornerCell; }
            set { _ComponentRightRoundCornerCell = value; }
        }
        private string _ComponentRightRoundCornerCellOver = "";
        public string ComponentRightRoundCornerCellOver
        {
            get { return _ComponentRightRoundCornerCellOver; }
            set { _ComponentRightRoundCornerCellOver = value; }
        }
        private string _ComponentIconCell = "";
        public string ComponentIconCell
        {
            get { return _ComponentIconCell; }
            set { _ComponentIconCell = value; }
        }
        private string _ComponentIconCellOver = "";
        public string ComponentIconCellOver
        {
            get { return _ComponentIconCellOver; }
            set { _ComponentIconCellOver = value; }
        }
        private string _ComponentSubMenuCell = "";
        public string ComponentSubMenuCell
        {
            get { return _ComponentSubMenuCell; }
            set { _ComponentSubMenuCell = value; }
        }
        private string _ComponentSubMenuCellOver = "";
        public string ComponentSubMenuCellOver
        {
            get { return _ComponentSubMenuCellOver; }
            set { _ComponentSubMenuCellOver = value; }
        }

        private CSSClasses getDefaultForClass()
        {
            return new CSSClasses(objectType);
        }
        public bool EqualsCSSClass(object obj)
        {
            if (obj is CSSClasses)
            {
                CSSClasses s = (CSSClasses)obj;
                return this.AppliesTo == s.AppliesTo &&
                    this.Component == s.Component &&
                    this.ComponentContentCell == s.ComponentContentCell &&
                    this.ComponentContentCellOver == s.ComponentContentCellOver &&
                    this.ComponentLeftRoundCornerCell == s.ComponentLeftRoundCornerCell &&
                    this.ComponentLeftRoundCornerCellOver == s.ComponentLeftRoundCornerCellOver &&
                    this.ComponentRightRoundCornerCell == s.ComponentRightRoundCornerCell &&
                    this.ComponentRightRoundCornerCellOver == s.ComponentRightRoundCornerCellOver &&
                    this.ComponentIconCell == s.ComponentIconCell &&
                    this.ComponentIconCellOver == s.ComponentIconCellOver &&
                    this.ComponentSubMenuCell == s.ComponentSubMenuCell &&
                    this.ComponentSubMenuCellOver == s.ComponentSubMenuCellOver &&
                    this.ComponentOver == s.ComponentOver;
            }
            else
                return base.Equals(obj);
        }
        public bool equalsToDefault()
        {
            return this.EqualsCSSClass(getDefaultForClass());
        }

        public CSSClasses()
            : this(typeof(MenuItem))
        {
            objectType = null;
        }

        public CSSClasses(Type menuComponentType)
        {
            if (!menuComponentType.IsSubclassOf(typeof(ItemBase)) && !menuComponentType.Equals(typeof(ItemBase)))
                throw new MemberNotDerivedFromMenuComponent();
            objectType = menuComponentType;
            while (menuComponentType.GetProperty("Component", typeof(string)) == null && menuComponentType.BaseType != null)
            {
                menuComponentType = menuComponentType.BaseType;
            }
            System.Reflection.PropertyInfo[] pi = menuComponentType.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
            for (int i = 0; i < pi.Length; i++)
                if (pi[i].PropertyType == typeof(string))
                {
                    switch (pi[i].Name.ToLower())
                    {
                        case "component":
                            this.Component = pi[i].GetValue(null, null).ToString();
                            break;
                        case "componentover":
                            this.ComponentOver = pi[i].GetValue(null, null).ToString();
                            break;
                        case "componentcontentcell":
                            this.ComponentContentCell = pi[i].GetValue(null, null).ToString();
                            break;
                        case "componentcontentcellover":
                            this.ComponentContentCellOver = pi[i].GetValue(null, null).ToString();
                            break;
                        case "componentleftroundcornercell":
                            this.ComponentLeftRoundCornerCell = pi[i].GetValue(null, null).ToString();
                            break;
                        case "componentleftroundcornercellover":
                            this.ComponentLeftRoundCornerCellOver = pi[i].GetValue(null, null).ToString();
                            break;
                        case "componentrightroundcornercell":
                            this.ComponentRightRoundCornerCell = pi[i].GetValue(null, null).ToString();
                            break;
                        case "componentrightroundcornercellover":
                            this.ComponentRightRoundCornerCellOver = pi[i].GetValue(null, null).ToString();
                            break;
                        case "componenticoncell":
                            this.ComponentIconCell = pi[i].GetValue(null, null).ToString();
                            break;
                        case "componenticoncellover":
                            this.ComponentIconCellOver = pi[i].GetValue(null, null).ToString();
                            break;
                        case "componentsubmenucell":
                            this.ComponentSubMenuCell = pi[i].GetValue(null, null).ToString();
                            break;
                        case "componentsubmenucellover":
                            this.ComponentSubMenuCellOver = pi[i].GetValue(null, null).ToString();
                            break;
                    }
                }
        }
        public CSSClasses(Type menuComponentType, string Component, string ComponentOver, string ComponentContentCell, string ComponentContentCellOver, string ComponentLeftRoundCornerCell, string ComponentLeftRoundCornerCellOver, string ComponentRightRoundCornerCell, string ComponentRightRoundCornerCellOver, string ComponentIconCell, string ComponentIconCellOver, string ComponentSubMenuCell, string ComponentSubMenuCellOver)
        {
            if (!menuComponentType.IsSubclassOf(typeof(ItemBase)) && !menuComponentType.Equals(typeof(ItemBase)))
                throw new MemberNotDerivedFromMenuComponent();
            objectType = menuComponentType;
            while (menuComponentType.GetProperty("Component", typeof(string)) == null && menuComponentType.BaseType != null)
            {
                menuComponentType = menuComponentType.BaseType;
            }
            this.Component = Component;
            this.ComponentOver = ComponentOver;
            this.ComponentContentCell = ComponentContentCell;
            this.ComponentContentCellOver = ComponentContentCellOver;
            this.ComponentLeftRoundCornerCell = ComponentLeftRoundCornerCell;
            this.ComponentLeftRoundCornerCellOver = ComponentLeftRoundCornerCellOver;
            this.ComponentRightRoundCornerCell = ComponentRightRoundCornerCell;
            this.ComponentRightRoundCornerCellOver = ComponentRightRoundCornerCellOver;
            this.ComponentIconCell = ComponentIconCell;
            this.ComponentIconCellOver = ComponentIconCellOver;
            this.ComponentSubMenuCell = ComponentSubMenuCell;
            this.ComponentSubMenuCellOver = ComponentSubMenuCellOver;
        }

        public void Serialize(ref XmlElement parentNode)
        {
            parentNode.SetAttribute("ObjectType", objectType.ToString());
            parentNode.SetAttribute("Component", Component);
            parentNode.SetAttribute("ComponentOver", ComponentOver);
            parentNode.SetAttribute("ComponentContentCell", ComponentContentCell);
            parentNode.SetAttribute("ComponentContentCellOver", ComponentContentCellOver);
            parentNode.SetAttribute("ComponentLeftRoundCornerCell", ComponentLeftRoundCornerCell);
            parentNode.SetAttribute("ComponentLeftRoundCornerCellOver", ComponentLeftRoundCornerCellOver);
            parentNode.SetAttribute("ComponentRightRoundCornerCell", ComponentRightRoundCornerCell);
            parentNode.SetAttribute("ComponentRightRoundCornerCellOver", ComponentRightRoundCornerCellOver);
            parentNode.SetAttribute("ComponentIconCell", ComponentIconCell);
            parentNode.SetAttribute("ComponentIconCellOver", ComponentIconCellOver);
            parentNode.SetAttribute("ComponentSubMenuCell", ComponentSubMenuCell);
            parentNode.SetAttribute("ComponentSubMenuCellOver", ComponentSubMenuCellOver);
        }
        public void Deserialize(XmlElement parentNode)
        {
            objectType = Type.GetType(parentNode.GetAttribute("ObjectType"));
            Component = parentNode.GetAttribute("Component");
            ComponentOver = parentNode.GetAttribute("ComponentOver");
            ComponentContentCell = parentNode.GetAttribute("ComponentContentCell");
            ComponentContentCellOver = parentNode.GetAttribute("ComponentContentCellOver");
            ComponentLeftRoundCornerCell = parentNode.GetAttribute("ComponentLeftRoundCornerCell");
            ComponentLeftRoundCornerCellOver = parentNode.GetAttribute("ComponentLeftRoundCornerCellOver");
            ComponentRightRoundCornerCell = parentNode.GetAttribute("ComponentRightRoundCornerCell");
            ComponentRightRoundCornerCellOver = parentNode.GetAttribute("ComponentRightRoundCornerCellOver");
            ComponentIconCell = parentNode.GetAttribute("ComponentIconCell");
            ComponentIconCellOver = parentNode.GetAttribute("ComponentIconCellOver");
            ComponentSubMenuCell = parentNode.GetAttribute("ComponentSubMenuCell");
            ComponentSubMenuCellOver = parentNode.GetAttribute("ComponentSubMenuCellOver");
        }
        public void Render(HtmlTextWriter writer)
        {
            if ((objectType.Name.ToLower() == "menuitem" || objectType.Name.ToLower() == "menuseparator") && this.equalsToDefault())
                writer.Write("'" + objectType.Name + "':'default'");
            else
            {
                writer.Write("'" + objectType.Name + "':{'c':'" + this.Component + "', 'c_o':'" + this.ComponentOver + "', 'c_c':'" + this.ComponentContentCell + "', 'c_c_o':'" + this.ComponentContentCellOver + "', 'c_lrc':'" + this.ComponentLeftRoundCornerCell + "', 'c_lrc_o':'" + this.ComponentLeftRoundCornerCellOver + "', 'c_rrc':'" + this.ComponentRightRoundCornerCell + "', 'c_rrc_o':'" + this.ComponentRightRoundCornerCellOver + "', 'c_i':'" + this.ComponentIconCell + "', 'c_i_o':'" + this.ComponentIconCellOver + "', 'c_m':'" + this.ComponentSubMenuCell + "', 'c_m_o':'" + this.ComponentSubMenuCellOver + "'}");
            }
        }
    }
}

namespace DrameTec.EasyMenu_Pro.Properties
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;

    [CompilerGenerated()]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}

namespace DrameTec.EasyMenu_Pro
{
    using System;
    using System.ComponentModel;

    public class MenuDataItemProperties
    {
        private string _styleFolder = String.Empty;
        public string StyleFolder
        {
            get
            {
                return _styleFolder;
            }
            set
            {
                _styleFolder = value.Trim();
            }
        }
        private int _offsetHorizontal = 0;
        public int OffsetHorizontal
        {
            get
            {
                return _offsetHorizontal;
            }
            set
            {
                _offsetHorizontal = value;
            }
        }

        private int _offsetVertical = 0;
        public int OffsetVertical
        {
            get
            {
                return _offsetVertical;
            }
            set
            {
                _offsetVertical = value;
            }
        }

        private int _zIndex = 0;
        public int ZIndex
        {
            get
            {
                return _zIndex;
            }
            set
            {
                _zIndex = value;
            }
        }
        private bool _useIcon = false;
        public bool UseIcons
        {
            get
            {
                return _useIcon;
            }
            set
            {
                _useIcon = value;
            }
        }

        private MenuIconsPosition _iconPosition = MenuIconsPosition.Left;
        public MenuIconsPosition IconsPosition
        {
            get
            {
                return _iconPosition;
            }
            set
            {
                _iconPosition = value;
            }
        }

        private MenuAlign _align = MenuAlign.Cursor;
        public MenuAlign Align
        {
            get
            {
                return _align;
            }
            set
            {
                _align = value;
                switch (value)
                {
                    case MenuAlign.Above:
                        AlignMenuCorner = Corner.BottomLeft;
                        AlignElementCorner = Corner.TopLeft;
                        break;
                    case MenuAlign.Under:
                        AlignMenuCorner = Corner.TopLeft;
                        AlignElementCorner = Corner.BottomLeft;
                        break;
                    case MenuAlign.Left:
                        AlignMenuCorner = Corner.TopRight;
                        AlignElementCorner = Corner.TopLeft;
                        break;
                    default:
                        AlignMenuCorner = Corner.TopLeft;
                        AlignElementCorner = Corner.TopRight;
                        break;
                }
            }
        }

        private Corner _alignMenuCorner = Corner.TopLeft;
        [DefaultValue(Corner.TopLeft)]
        [Bindable(true)]
        [Description("EasyMenu's menu corner to align.")]
        [Category("Menu settings")]
        public Corner AlignMenuCorner
        {
            get
            {
                return _alignMenuCorner;
            }
            set
            {
                _alignMenuCorner = value;
            }
        }

        private Corner _alignElementCorner = Corner.TopRight;

        [Category("Menu settings")]
        [DefaultValue(Corner.TopRight)]
        [Description("EasyMenu's element corner to align.")]
        [Bindable(true)]
        public Corner AlignElementCorner
        {
            get
            {
                return _alignElementCorner;
            }
            set
            {
                _alignElementCorner = value;
            }
        }

        private MenuPosition _position = MenuPosition.Vertical;
        public MenuPosition Position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
            }
        }

        private MenuShowEvent _showEvent = MenuShowEvent.MouseOver;
        public MenuShowEvent ShowEvent
        {
            get
            {
                return _showEvent;
            }
            set
            {
                _showEvent = value;
            }
        }

        private string _width = "130px";
        public string Width
        {
            get
            {
                return _width;
            }
            set
            {
                string n = value.Trim().ToLower();
                _width = n + (n.Length > 0 && char.IsDigit(n[n.Length - 1]) ? "px" : "");
            }
        }

        private int _dropdownIncrement = 10;
        public int DropdownIncrement
        {
            get
            {
                return _dropdownIncrement;
            }
            set
            {
                _dropdownIncrement = value;
            }
        }

        private int _dropInterval = 10;
        public int DropInterval
        {
            get
            {
                return _dropInterval;
            }
            set
            {
                _dropInterval = value;
            }
        }

        private bool _keepOpen = false;
        public bool KeepOpen
        {
            get
            {
                return _keepOpen;
            }
            set
            {
                _keepOpen = value;
            }
        }

        private int _repeatColumn = 1;
        public int RepeatColumns
        {
            get
            {
                return _repeatColumn;
            }
            set
            {
                _repeatColumn = value;
            }
        }
    }
}
