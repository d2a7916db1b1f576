#pragma warning disable 1591

namespace HowOld
{
    public partial class App : global::Windows.UI.Xaml.Markup.IXamlMetadataProvider
    {
        private global::HowOld.HowOld_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider _provider;

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type)
        {
            if(_provider == null)
            {
                _provider = new global::HowOld.HowOld_WindowsPhone_XamlTypeInfo.XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByType(type);
        }
    }
}


namespace HowOld.HowOld_WindowsPhone_XamlTypeInfo
{
    using System;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Markup;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Animation;
    using Windows.UI.Xaml.Shapes;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal class XamlTypeInfoProvider
    {
        public IXamlType GetXamlTypeByType(Type type)
        {
            IXamlType xamlType;

            if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByType(type);

            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }

            if(xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }

            return xamlType;        
        }

        public IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
               return null;
            }

            IXamlType xamlType;

            if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByName(typeName);

            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }

            if(xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }

            return xamlType;
        }

        public IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }

            IXamlMember xamlMember;

            if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
            {
                return xamlMember;
            }

            xamlMember = CreateXamlMember(longMemberName);
           
            if (xamlMember != null)
            {
                _xamlMembers.Add(longMemberName, xamlMember);
            }

            return xamlMember;
        }

        System.Collections.Generic.Dictionary<string, IXamlType>
                _xamlTypeCacheByName = new System.Collections.Generic.Dictionary<string, IXamlType>();

        System.Collections.Generic.Dictionary<System.Type, IXamlType>
                _xamlTypeCacheByType= new System.Collections.Generic.Dictionary<System.Type, IXamlType>();

        System.Collections.Generic.Dictionary<string, IXamlMember>
                _xamlMembers = new System.Collections.Generic.Dictionary<string, IXamlMember>();

        string[] _typeNameTable = null;
        System.Type[] _typeTable = null;

        private void InitTypeTables()
        {
            _typeNameTable = new string[19];
            _typeNameTable[0] = "HowOld.About";
            _typeNameTable[1] = "Windows.UI.Xaml.Controls.Page";
            _typeNameTable[2] = "Windows.UI.Xaml.Controls.UserControl";
            _typeNameTable[3] = "HowOld.Common.NavigationHelper";
            _typeNameTable[4] = "Windows.UI.Xaml.DependencyObject";
            _typeNameTable[5] = "HowOld.Common.ObservableDictionary";
            _typeNameTable[6] = "Object";
            _typeNameTable[7] = "String";
            _typeNameTable[8] = "HowOld.MainPage";
            _typeNameTable[9] = "HowOld.ResultPage";
            _typeNameTable[10] = "System.Collections.ObjectModel.ObservableCollection`1<HowOld.Helper.Face>";
            _typeNameTable[11] = "System.Collections.ObjectModel.Collection`1<HowOld.Helper.Face>";
            _typeNameTable[12] = "HowOld.Helper.Face";
            _typeNameTable[13] = "Windows.Foundation.Rect";
            _typeNameTable[14] = "Int32";
            _typeNameTable[15] = "Windows.UI.Xaml.Media.SolidColorBrush";
            _typeNameTable[16] = "Windows.ApplicationModel.Activation.FileActivatedEventArgs";
            _typeNameTable[17] = "Windows.ApplicationModel.Activation.ProtocolActivatedEventArgs";
            _typeNameTable[18] = "HowOld.ShareToWeiboPage";

            _typeTable = new Type[19];
            _typeTable[0] = typeof(global::HowOld.About);
            _typeTable[1] = typeof(global::Windows.UI.Xaml.Controls.Page);
            _typeTable[2] = typeof(global::Windows.UI.Xaml.Controls.UserControl);
            _typeTable[3] = typeof(global::HowOld.Common.NavigationHelper);
            _typeTable[4] = typeof(global::Windows.UI.Xaml.DependencyObject);
            _typeTable[5] = typeof(global::HowOld.Common.ObservableDictionary);
            _typeTable[6] = typeof(global::System.Object);
            _typeTable[7] = typeof(global::System.String);
            _typeTable[8] = typeof(global::HowOld.MainPage);
            _typeTable[9] = typeof(global::HowOld.ResultPage);
            _typeTable[10] = typeof(global::System.Collections.ObjectModel.ObservableCollection<global::HowOld.Helper.Face>);
            _typeTable[11] = typeof(global::System.Collections.ObjectModel.Collection<global::HowOld.Helper.Face>);
            _typeTable[12] = typeof(global::HowOld.Helper.Face);
            _typeTable[13] = typeof(global::Windows.Foundation.Rect);
            _typeTable[14] = typeof(global::System.Int32);
            _typeTable[15] = typeof(global::Windows.UI.Xaml.Media.SolidColorBrush);
            _typeTable[16] = typeof(global::Windows.ApplicationModel.Activation.FileActivatedEventArgs);
            _typeTable[17] = typeof(global::Windows.ApplicationModel.Activation.ProtocolActivatedEventArgs);
            _typeTable[18] = typeof(global::HowOld.ShareToWeiboPage);
        }

        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }

            for(int i=0; i<_typeNameTable.Length; i++)
            {
                if(0 == string.CompareOrdinal(_typeNameTable[i], typeName))
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }

            for(int i=0; i<_typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        
        private object Activate_0_About() 
        {
            return new global::HowOld.About();
        }

        private object Activate_5_ObservableDictionary() 
        {
            return new global::HowOld.Common.ObservableDictionary();
        }

        private object Activate_8_MainPage() 
        {
            return new global::HowOld.MainPage();
        }

        private object Activate_9_ResultPage() 
        {
            return new global::HowOld.ResultPage();
        }

        private object Activate_10_ObservableCollection() 
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::HowOld.Helper.Face>();
        }

        private object Activate_11_Collection() 
        {
            return new global::System.Collections.ObjectModel.Collection<global::HowOld.Helper.Face>();
        }

        private object Activate_12_Face() 
        {
            return new global::HowOld.Helper.Face();
        }

        private object Activate_18_ShareToWeiboPage() 
        {
            return new global::HowOld.ShareToWeiboPage();
        }
        private void MapAdd_5_ObservableDictionary(object instance, object key, object item)
        { 
            global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> that = (global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object>)instance;
            global::System.String keyTyped = (global::System.String)key;
            global::System.Object itemTyped = (global::System.Object)item;
            that.Add(keyTyped, itemTyped);
        }

        private void VectorAdd_10_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::HowOld.Helper.Face> that = (global::System.Collections.Generic.ICollection<global::HowOld.Helper.Face>)instance;
            global::HowOld.Helper.Face itemTyped = (global::HowOld.Helper.Face)item;
            that.Add(itemTyped);
        }

        private void VectorAdd_11_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::HowOld.Helper.Face> that = (global::System.Collections.Generic.ICollection<global::HowOld.Helper.Face>)instance;
            global::HowOld.Helper.Face itemTyped = (global::HowOld.Helper.Face)item;
            that.Add(itemTyped);
        }

        private IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType xamlType = null;
            XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {
            
            case 0:    // HowOld.About
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_0_About;
                userType.AddMemberName("NavigationHelper");
                userType.AddMemberName("DefaultViewModel");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 1:    // Windows.UI.Xaml.Controls.Page
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 2:    // Windows.UI.Xaml.Controls.UserControl
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 3:    // HowOld.Common.NavigationHelper
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 4:    // Windows.UI.Xaml.DependencyObject
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 5:    // HowOld.Common.ObservableDictionary
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.DictionaryAdd = MapAdd_5_ObservableDictionary;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 6:    // Object
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 7:    // String
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 8:    // HowOld.MainPage
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_8_MainPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 9:    // HowOld.ResultPage
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_9_ResultPage;
                userType.AddMemberName("DetectedFaces");
                userType.AddMemberName("ResultCollection");
                userType.AddMemberName("SelectedFile");
                userType.AddMemberName("MaxImageSize");
                userType.AddMemberName("NavigationHelper");
                userType.AddMemberName("DefaultViewModel");
                userType.AddMemberName("FileEvent");
                userType.AddMemberName("ProtocolEvent");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 10:    // System.Collections.ObjectModel.ObservableCollection`1<HowOld.Helper.Face>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<HowOld.Helper.Face>"));
                userType.CollectionAdd = VectorAdd_10_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 11:    // System.Collections.ObjectModel.Collection`1<HowOld.Helper.Face>
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_11_Collection;
                userType.CollectionAdd = VectorAdd_11_Collection;
                xamlType = userType;
                break;

            case 12:    // HowOld.Helper.Face
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_12_Face;
                userType.AddMemberName("Gender");
                userType.AddMemberName("Age");
                userType.AddMemberName("UIRect");
                userType.AddMemberName("ImagePath");
                userType.AddMemberName("FaceId");
                userType.AddMemberName("PersonName");
                userType.AddMemberName("Height");
                userType.AddMemberName("Left");
                userType.AddMemberName("Top");
                userType.AddMemberName("Width");
                userType.AddMemberName("ForColor");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 13:    // Windows.Foundation.Rect
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 14:    // Int32
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 15:    // Windows.UI.Xaml.Media.SolidColorBrush
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 16:    // Windows.ApplicationModel.Activation.FileActivatedEventArgs
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 17:    // Windows.ApplicationModel.Activation.ProtocolActivatedEventArgs
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 18:    // HowOld.ShareToWeiboPage
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_18_ShareToWeiboPage;
                userType.AddMemberName("NavigationHelper");
                userType.AddMemberName("DefaultViewModel");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            }
            return xamlType;
        }


        private object get_0_About_NavigationHelper(object instance)
        {
            global::HowOld.About that = (global::HowOld.About)instance;
            return that.NavigationHelper;
        }

        private object get_1_About_DefaultViewModel(object instance)
        {
            global::HowOld.About that = (global::HowOld.About)instance;
            return that.DefaultViewModel;
        }

        private object get_2_ResultPage_DetectedFaces(object instance)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            return that.DetectedFaces;
        }
        private void set_2_ResultPage_DetectedFaces(object instance, object Value)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            that.DetectedFaces = (global::System.Collections.ObjectModel.ObservableCollection<global::HowOld.Helper.Face>)Value;
        }

        private object get_3_Face_Gender(object instance)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            return that.Gender;
        }
        private void set_3_Face_Gender(object instance, object Value)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            that.Gender = (global::System.String)Value;
        }

        private object get_4_Face_Age(object instance)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            return that.Age;
        }
        private void set_4_Face_Age(object instance, object Value)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            that.Age = (global::System.String)Value;
        }

        private object get_5_Face_UIRect(object instance)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            return that.UIRect;
        }

        private object get_6_Face_ImagePath(object instance)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            return that.ImagePath;
        }
        private void set_6_Face_ImagePath(object instance, object Value)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            that.ImagePath = (global::System.String)Value;
        }

        private object get_7_Face_FaceId(object instance)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            return that.FaceId;
        }
        private void set_7_Face_FaceId(object instance, object Value)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            that.FaceId = (global::System.String)Value;
        }

        private object get_8_Face_PersonName(object instance)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            return that.PersonName;
        }
        private void set_8_Face_PersonName(object instance, object Value)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            that.PersonName = (global::System.String)Value;
        }

        private object get_9_Face_Height(object instance)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            return that.Height;
        }
        private void set_9_Face_Height(object instance, object Value)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            that.Height = (global::System.Int32)Value;
        }

        private object get_10_Face_Left(object instance)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            return that.Left;
        }
        private void set_10_Face_Left(object instance, object Value)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            that.Left = (global::System.Int32)Value;
        }

        private object get_11_Face_Top(object instance)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            return that.Top;
        }
        private void set_11_Face_Top(object instance, object Value)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            that.Top = (global::System.Int32)Value;
        }

        private object get_12_Face_Width(object instance)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            return that.Width;
        }
        private void set_12_Face_Width(object instance, object Value)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            that.Width = (global::System.Int32)Value;
        }

        private object get_13_Face_ForColor(object instance)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            return that.ForColor;
        }
        private void set_13_Face_ForColor(object instance, object Value)
        {
            global::HowOld.Helper.Face that = (global::HowOld.Helper.Face)instance;
            that.ForColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }

        private object get_14_ResultPage_ResultCollection(object instance)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            return that.ResultCollection;
        }
        private void set_14_ResultPage_ResultCollection(object instance, object Value)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            that.ResultCollection = (global::System.Collections.ObjectModel.ObservableCollection<global::HowOld.Helper.Face>)Value;
        }

        private object get_15_ResultPage_SelectedFile(object instance)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            return that.SelectedFile;
        }
        private void set_15_ResultPage_SelectedFile(object instance, object Value)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            that.SelectedFile = (global::System.String)Value;
        }

        private object get_16_ResultPage_MaxImageSize(object instance)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            return that.MaxImageSize;
        }

        private object get_17_ResultPage_NavigationHelper(object instance)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            return that.NavigationHelper;
        }

        private object get_18_ResultPage_DefaultViewModel(object instance)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            return that.DefaultViewModel;
        }

        private object get_19_ResultPage_FileEvent(object instance)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            return that.FileEvent;
        }
        private void set_19_ResultPage_FileEvent(object instance, object Value)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            that.FileEvent = (global::Windows.ApplicationModel.Activation.FileActivatedEventArgs)Value;
        }

        private object get_20_ResultPage_ProtocolEvent(object instance)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            return that.ProtocolEvent;
        }
        private void set_20_ResultPage_ProtocolEvent(object instance, object Value)
        {
            global::HowOld.ResultPage that = (global::HowOld.ResultPage)instance;
            that.ProtocolEvent = (global::Windows.ApplicationModel.Activation.ProtocolActivatedEventArgs)Value;
        }

        private object get_21_ShareToWeiboPage_NavigationHelper(object instance)
        {
            global::HowOld.ShareToWeiboPage that = (global::HowOld.ShareToWeiboPage)instance;
            return that.NavigationHelper;
        }

        private object get_22_ShareToWeiboPage_DefaultViewModel(object instance)
        {
            global::HowOld.ShareToWeiboPage that = (global::HowOld.ShareToWeiboPage)instance;
            return that.DefaultViewModel;
        }


        private IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;

            switch (longMemberName)
            {
            
            case "HowOld.About.NavigationHelper":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.About");
                xamlMember = new XamlMember(this, "NavigationHelper", "HowOld.Common.NavigationHelper");
                xamlMember.Getter = get_0_About_NavigationHelper;
                xamlMember.SetIsReadOnly();
                break;
            
            case "HowOld.About.DefaultViewModel":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.About");
                xamlMember = new XamlMember(this, "DefaultViewModel", "HowOld.Common.ObservableDictionary");
                xamlMember.Getter = get_1_About_DefaultViewModel;
                xamlMember.SetIsReadOnly();
                break;
            
            case "HowOld.ResultPage.DetectedFaces":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.ResultPage");
                xamlMember = new XamlMember(this, "DetectedFaces", "System.Collections.ObjectModel.ObservableCollection`1<HowOld.Helper.Face>");
                xamlMember.Getter = get_2_ResultPage_DetectedFaces;
                xamlMember.Setter = set_2_ResultPage_DetectedFaces;
                break;
            
            case "HowOld.Helper.Face.Gender":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.Helper.Face");
                xamlMember = new XamlMember(this, "Gender", "String");
                xamlMember.Getter = get_3_Face_Gender;
                xamlMember.Setter = set_3_Face_Gender;
                break;
            
            case "HowOld.Helper.Face.Age":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.Helper.Face");
                xamlMember = new XamlMember(this, "Age", "String");
                xamlMember.Getter = get_4_Face_Age;
                xamlMember.Setter = set_4_Face_Age;
                break;
            
            case "HowOld.Helper.Face.UIRect":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.Helper.Face");
                xamlMember = new XamlMember(this, "UIRect", "Windows.Foundation.Rect");
                xamlMember.Getter = get_5_Face_UIRect;
                xamlMember.SetIsReadOnly();
                break;
            
            case "HowOld.Helper.Face.ImagePath":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.Helper.Face");
                xamlMember = new XamlMember(this, "ImagePath", "String");
                xamlMember.Getter = get_6_Face_ImagePath;
                xamlMember.Setter = set_6_Face_ImagePath;
                break;
            
            case "HowOld.Helper.Face.FaceId":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.Helper.Face");
                xamlMember = new XamlMember(this, "FaceId", "String");
                xamlMember.Getter = get_7_Face_FaceId;
                xamlMember.Setter = set_7_Face_FaceId;
                break;
            
            case "HowOld.Helper.Face.PersonName":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.Helper.Face");
                xamlMember = new XamlMember(this, "PersonName", "String");
                xamlMember.Getter = get_8_Face_PersonName;
                xamlMember.Setter = set_8_Face_PersonName;
                break;
            
            case "HowOld.Helper.Face.Height":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.Helper.Face");
                xamlMember = new XamlMember(this, "Height", "Int32");
                xamlMember.Getter = get_9_Face_Height;
                xamlMember.Setter = set_9_Face_Height;
                break;
            
            case "HowOld.Helper.Face.Left":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.Helper.Face");
                xamlMember = new XamlMember(this, "Left", "Int32");
                xamlMember.Getter = get_10_Face_Left;
                xamlMember.Setter = set_10_Face_Left;
                break;
            
            case "HowOld.Helper.Face.Top":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.Helper.Face");
                xamlMember = new XamlMember(this, "Top", "Int32");
                xamlMember.Getter = get_11_Face_Top;
                xamlMember.Setter = set_11_Face_Top;
                break;
            
            case "HowOld.Helper.Face.Width":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.Helper.Face");
                xamlMember = new XamlMember(this, "Width", "Int32");
                xamlMember.Getter = get_12_Face_Width;
                xamlMember.Setter = set_12_Face_Width;
                break;
            
            case "HowOld.Helper.Face.ForColor":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.Helper.Face");
                xamlMember = new XamlMember(this, "ForColor", "Windows.UI.Xaml.Media.SolidColorBrush");
                xamlMember.Getter = get_13_Face_ForColor;
                xamlMember.Setter = set_13_Face_ForColor;
                break;
            
            case "HowOld.ResultPage.ResultCollection":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.ResultPage");
                xamlMember = new XamlMember(this, "ResultCollection", "System.Collections.ObjectModel.ObservableCollection`1<HowOld.Helper.Face>");
                xamlMember.Getter = get_14_ResultPage_ResultCollection;
                xamlMember.Setter = set_14_ResultPage_ResultCollection;
                break;
            
            case "HowOld.ResultPage.SelectedFile":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.ResultPage");
                xamlMember = new XamlMember(this, "SelectedFile", "String");
                xamlMember.Getter = get_15_ResultPage_SelectedFile;
                xamlMember.Setter = set_15_ResultPage_SelectedFile;
                break;
            
            case "HowOld.ResultPage.MaxImageSize":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.ResultPage");
                xamlMember = new XamlMember(this, "MaxImageSize", "Int32");
                xamlMember.Getter = get_16_ResultPage_MaxImageSize;
                xamlMember.SetIsReadOnly();
                break;
            
            case "HowOld.ResultPage.NavigationHelper":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.ResultPage");
                xamlMember = new XamlMember(this, "NavigationHelper", "HowOld.Common.NavigationHelper");
                xamlMember.Getter = get_17_ResultPage_NavigationHelper;
                xamlMember.SetIsReadOnly();
                break;
            
            case "HowOld.ResultPage.DefaultViewModel":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.ResultPage");
                xamlMember = new XamlMember(this, "DefaultViewModel", "HowOld.Common.ObservableDictionary");
                xamlMember.Getter = get_18_ResultPage_DefaultViewModel;
                xamlMember.SetIsReadOnly();
                break;
            
            case "HowOld.ResultPage.FileEvent":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.ResultPage");
                xamlMember = new XamlMember(this, "FileEvent", "Windows.ApplicationModel.Activation.FileActivatedEventArgs");
                xamlMember.Getter = get_19_ResultPage_FileEvent;
                xamlMember.Setter = set_19_ResultPage_FileEvent;
                break;
            
            case "HowOld.ResultPage.ProtocolEvent":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.ResultPage");
                xamlMember = new XamlMember(this, "ProtocolEvent", "Windows.ApplicationModel.Activation.ProtocolActivatedEventArgs");
                xamlMember.Getter = get_20_ResultPage_ProtocolEvent;
                xamlMember.Setter = set_20_ResultPage_ProtocolEvent;
                break;
            
            case "HowOld.ShareToWeiboPage.NavigationHelper":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.ShareToWeiboPage");
                xamlMember = new XamlMember(this, "NavigationHelper", "HowOld.Common.NavigationHelper");
                xamlMember.Getter = get_21_ShareToWeiboPage_NavigationHelper;
                xamlMember.SetIsReadOnly();
                break;
            
            case "HowOld.ShareToWeiboPage.DefaultViewModel":
                _ = (XamlUserType)GetXamlTypeByName("HowOld.ShareToWeiboPage");
                xamlMember = new XamlMember(this, "DefaultViewModel", "HowOld.Common.ObservableDictionary");
                xamlMember.Getter = get_22_ShareToWeiboPage_DefaultViewModel;
                xamlMember.SetIsReadOnly();
                break;
            }
            return xamlMember;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal delegate object Activator();
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal delegate void AddToCollection(object instance, object item);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal delegate void AddToDictionary(object instance, object key, object item);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal delegate object Getter(object instance);
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal delegate void Setter(object instance, object value);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlSystemBaseType : IXamlType
    {
        string _fullName;
        Type _underlyingType;

        public XamlSystemBaseType(string fullName, Type underlyingType)
        {
            _fullName = fullName;
            _underlyingType = underlyingType;
        }

        public string FullName { get { return _fullName; } }

        public Type UnderlyingType { get { return _underlyingType; } }

        virtual public IXamlMember GetMember(string name) { throw new NotImplementedException(); }
        virtual public object ActivateInstance() { throw new NotImplementedException(); }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlUserType : XamlSystemBaseType
    {
        XamlTypeInfoProvider _provider;
        Dictionary<string, string> _memberNames;

        public XamlUserType(XamlTypeInfoProvider provider, string fullName, Type fullType, IXamlType baseType)
            :base(fullName, fullType)
        {
            _provider = provider;
            BaseType = baseType;
        }

        public IXamlType BaseType { get; private set; }
        public bool IsReturnTypeStub { get; private set; }
        public bool IsLocalType { get; private set; }

        override public object ActivateInstance()
        {
            return Activator(); 
        }

        override public IXamlMember GetMember(string name)
        {
            if (_memberNames == null)
            {
                return null;
            }
            string longName;
            if (_memberNames.TryGetValue(name, out longName))
            {
                return _provider.GetMemberByLongName(longName);
            }
            return null;
        }

        public Activator Activator { get; set; }
        public AddToCollection CollectionAdd { get; set; }
        public AddToDictionary DictionaryAdd { get; set; }

        public void SetIsReturnTypeStub()
        {
            IsReturnTypeStub = true;
        }

        public void SetIsLocalType()
        {
            IsLocalType = true;
        }

        public void AddMemberName(string shortName)
        {
            if(_memberNames == null)
            {
                _memberNames =  new Dictionary<string,string>();
            }
            _memberNames.Add(shortName, FullName + "." + shortName);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlMember : IXamlMember
    {
        string _name;

        public XamlMember(XamlTypeInfoProvider provider, string name, string typeName)
        {
            _name = name;
            TypeName = typeName;
        }

        public string Name { get { return _name; } }
        public string TypeName { get; private set; }
        public bool IsReadOnly { get; private set; }

        public void SetIsReadOnly()
        {
            IsReadOnly = true;
        }

        public Getter Getter { get; set; }
        public Setter Setter { get; set; }

        public object GetValue(object instance)
        {
            if (Getter != null)
                return Getter(instance);
            else
                throw new InvalidOperationException("GetValue");
        }
    }
}

#pragma warning restore 1591
