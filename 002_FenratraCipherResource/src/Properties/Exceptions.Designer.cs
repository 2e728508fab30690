namespace Fenratra.Cipher.Resource.Properties {
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Exceptions {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Exceptions() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenratra.Cipher.Resource.Properties.Exceptions", typeof(Exceptions).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ArgumentException {
            get {
                return ResourceManager.GetString("ArgumentException", resourceCulture);
            }
        }

        internal static string Assembly_FatalError {
            get {
                return ResourceManager.GetString("Assembly_FatalError", resourceCulture);
            }
        }

        internal static string ComparePassword_Error {
            get {
                return ResourceManager.GetString("ComparePassword_Error", resourceCulture);
            }
        }

        internal static string ConfirmPassword_Error {
            get {
                return ResourceManager.GetString("ConfirmPassword_Error", resourceCulture);
            }
        }

        internal static string DefaultCard_Error {
            get {
                return ResourceManager.GetString("DefaultCard_Error", resourceCulture);
            }
        }

        internal static string DeleteCard_FatalError {
            get {
                return ResourceManager.GetString("DeleteCard_FatalError", resourceCulture);
            }
        }

        internal static string DeleteCategory_FatalError {
            get {
                return ResourceManager.GetString("DeleteCategory_FatalError", resourceCulture);
            }
        }

        internal static string DeleteFavorites_FatalError {
            get {
                return ResourceManager.GetString("DeleteFavorites_FatalError", resourceCulture);
            }
        }

        internal static string Exception_Action {
            get {
                return ResourceManager.GetString("Exception_Action", resourceCulture);
            }
        }

        internal static string GetCardDetail_FatalError {
            get {
                return ResourceManager.GetString("GetCardDetail_FatalError", resourceCulture);
            }
        }

        internal static string GetCards_FatalError {
            get {
                return ResourceManager.GetString("GetCards_FatalError", resourceCulture);
            }
        }

        internal static string GetCategories_FatalError {
            get {
                return ResourceManager.GetString("GetCategories_FatalError", resourceCulture);
            }
        }

        internal static string GetDisplayType_FatalError {
            get {
                return ResourceManager.GetString("GetDisplayType_FatalError", resourceCulture);
            }
        }

        internal static string GetFavorites_FatalError {
            get {
                return ResourceManager.GetString("GetFavorites_FatalError", resourceCulture);
            }
        }

        internal static string GetFavoritesCategory_FatalError {
            get {
                return ResourceManager.GetString("GetFavoritesCategory_FatalError", resourceCulture);
            }
        }

        internal static string GetLicense_FatalError {
            get {
                return ResourceManager.GetString("GetLicense_FatalError", resourceCulture);
            }
        }

        internal static string GetLogin_FatalError {
            get {
                return ResourceManager.GetString("GetLogin_FatalError", resourceCulture);
            }
        }

        internal static string GetPreference_FatalError {
            get {
                return ResourceManager.GetString("GetPreference_FatalError", resourceCulture);
            }
        }

        internal static string GetSerialNo_FatalError {
            get {
                return ResourceManager.GetString("GetSerialNo_FatalError", resourceCulture);
            }
        }

        internal static string InsertCard_FatalError {
            get {
                return ResourceManager.GetString("InsertCard_FatalError", resourceCulture);
            }
        }

        internal static string InsertCategory_FatalError {
            get {
                return ResourceManager.GetString("InsertCategory_FatalError", resourceCulture);
            }
        }

        internal static string InsertFavorite_FatalError {
            get {
                return ResourceManager.GetString("InsertFavorite_FatalError", resourceCulture);
            }
        }

        internal static string IsRemembered_FatalError {
            get {
                return ResourceManager.GetString("IsRemembered_FatalError", resourceCulture);
            }
        }

        internal static string MoveCard_FatalError {
            get {
                return ResourceManager.GetString("MoveCard_FatalError", resourceCulture);
            }
        }

        internal static string Multiple_Nodes {
            get {
                return ResourceManager.GetString("Multiple_Nodes", resourceCulture);
            }
        }

        internal static string Null_Field {
            get {
                return ResourceManager.GetString("Null_Field", resourceCulture);
            }
        }

        internal static string Null_FieldList {
            get {
                return ResourceManager.GetString("Null_FieldList", resourceCulture);
            }
        }

        internal static string Null_FileName {
            get {
                return ResourceManager.GetString("Null_FileName", resourceCulture);
            }
        }

        internal static string Null_Path {
            get {
                return ResourceManager.GetString("Null_Path", resourceCulture);
            }
        }

        internal static string Null_Root {
            get {
                return ResourceManager.GetString("Null_Root", resourceCulture);
            }
        }

        internal static string Null_StringWriter {
            get {
                return ResourceManager.GetString("Null_StringWriter", resourceCulture);
            }
        }

        internal static string Null_TextWriter {
            get {
                return ResourceManager.GetString("Null_TextWriter", resourceCulture);
            }
        }

        internal static string Null_Value {
            get {
                return ResourceManager.GetString("Null_Value", resourceCulture);
            }
        }

        internal static string Null_Where {
            get {
                return ResourceManager.GetString("Null_Where", resourceCulture);
            }
        }

        internal static string Password_Error {
            get {
                return ResourceManager.GetString("Password_Error", resourceCulture);
            }
        }

        internal static string PopulateCardsForm_FatalError {
            get {
                return ResourceManager.GetString("PopulateCardsForm_FatalError", resourceCulture);
            }
        }

        internal static string Resource_Error {
            get {
                return ResourceManager.GetString("Resource_Error", resourceCulture);
            }
        }

        internal static string SerialNo_Error {
            get {
                return ResourceManager.GetString("SerialNo_Error", resourceCulture);
            }
        }

        internal static string SetDisplayType_FatalError {
            get {
                return ResourceManager.GetString("SetDisplayType_FatalError", resourceCulture);
            }
        }

        internal static string SetImagePanel_Error {
            get {
                return ResourceManager.GetString("SetImagePanel_Error", resourceCulture);
            }
        }

        internal static string UpdateCard_FatalError {
            get {
                return ResourceManager.GetString("UpdateCard_FatalError", resourceCulture);
            }
        }

        internal static string UpdateCategory_FatalError {
            get {
                return ResourceManager.GetString("UpdateCategory_FatalError", resourceCulture);
            }
        }

        internal static string UpdateLicense_FatalError {
            get {
                return ResourceManager.GetString("UpdateLicense_FatalError", resourceCulture);
            }
        }

        internal static string UpdateLogon_FatalError {
            get {
                return ResourceManager.GetString("UpdateLogon_FatalError", resourceCulture);
            }
        }

        internal static string UpdatePreference_FatalError {
            get {
                return ResourceManager.GetString("UpdatePreference_FatalError", resourceCulture);
            }
        }

        internal static string UserName_Error {
            get {
                return ResourceManager.GetString("UserName_Error", resourceCulture);
            }
        }

        internal static string VerifyCredentials_FatalError {
            get {
                return ResourceManager.GetString("VerifyCredentials_FatalError", resourceCulture);
            }
        }

        internal static string Version_Error {
            get {
                return ResourceManager.GetString("Version_Error", resourceCulture);
            }
        }
    }
}
