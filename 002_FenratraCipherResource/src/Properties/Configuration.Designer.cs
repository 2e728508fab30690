namespace Fenratra.Cipher.Resource.Properties {
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Configuration {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Configuration() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenratra.Cipher.Resource.Properties.Configuration", typeof(Configuration).Assembly);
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

        internal static string AboutDescription {
            get {
                return ResourceManager.GetString("AboutDescription", resourceCulture);
            }
        }

        internal static string AboutDescription2 {
            get {
                return ResourceManager.GetString("AboutDescription2", resourceCulture);
            }
        }

        internal static string Card_Deleted {
            get {
                return ResourceManager.GetString("Card_Deleted", resourceCulture);
            }
        }

        internal static string Card_Inserted {
            get {
                return ResourceManager.GetString("Card_Inserted", resourceCulture);
            }
        }

        internal static string Card_Updated {
            get {
                return ResourceManager.GetString("Card_Updated", resourceCulture);
            }
        }

        internal static string Category_Deleted {
            get {
                return ResourceManager.GetString("Category_Deleted", resourceCulture);
            }
        }

        internal static string Category_DeletedFailed {
            get {
                return ResourceManager.GetString("Category_DeletedFailed", resourceCulture);
            }
        }

        internal static string Category_InsertFailed {
            get {
                return ResourceManager.GetString("Category_InsertFailed", resourceCulture);
            }
        }

        internal static string Category_InsertSuccessful {
            get {
                return ResourceManager.GetString("Category_InsertSuccessful", resourceCulture);
            }
        }

        internal static string Change {
            get {
                return ResourceManager.GetString("Change", resourceCulture);
            }
        }

        internal static string Change2 {
            get {
                return ResourceManager.GetString("Change2", resourceCulture);
            }
        }

        internal static string Change3 {
            get {
                return ResourceManager.GetString("Change3", resourceCulture);
            }
        }

        internal static string Compact_Database {
            get {
                return ResourceManager.GetString("Compact_Database", resourceCulture);
            }
        }

        internal static string CompanyName {
            get {
                return ResourceManager.GetString("CompanyName", resourceCulture);
            }
        }

        internal static string CompanyWebSite {
            get {
                return ResourceManager.GetString("CompanyWebSite", resourceCulture);
            }
        }

        internal static string CustomerServiceEmail {
            get {
                return ResourceManager.GetString("CustomerServiceEmail", resourceCulture);
            }
        }

        internal static string Database_Compacted {
            get {
                return ResourceManager.GetString("Database_Compacted", resourceCulture);
            }
        }

        internal static string Database_Repaired {
            get {
                return ResourceManager.GetString("Database_Repaired", resourceCulture);
            }
        }

        internal static string Database_Shrink {
            get {
                return ResourceManager.GetString("Database_Shrink", resourceCulture);
            }
        }

        internal static string Exception {
            get {
                return ResourceManager.GetString("Exception", resourceCulture);
            }
        }

        internal static string Exception2 {
            get {
                return ResourceManager.GetString("Exception2", resourceCulture);
            }
        }

        internal static string Exception3 {
            get {
                return ResourceManager.GetString("Exception3", resourceCulture);
            }
        }

        internal static string Factory_InsertFailed {
            get {
                return ResourceManager.GetString("Factory_InsertFailed", resourceCulture);
            }
        }

        internal static string Favorite {
            get {
                return ResourceManager.GetString("Favorite", resourceCulture);
            }
        }

        internal static string Favorite_Deleted {
            get {
                return ResourceManager.GetString("Favorite_Deleted", resourceCulture);
            }
        }

        internal static string Favorite_Inserted {
            get {
                return ResourceManager.GetString("Favorite_Inserted", resourceCulture);
            }
        }

        internal static string Favorites {
            get {
                return ResourceManager.GetString("Favorites", resourceCulture);
            }
        }

        internal static string Favorites2 {
            get {
                return ResourceManager.GetString("Favorites2", resourceCulture);
            }
        }

        internal static string Logon {
            get {
                return ResourceManager.GetString("Logon", resourceCulture);
            }
        }

        internal static string Logon_NotUpdated {
            get {
                return ResourceManager.GetString("Logon_NotUpdated", resourceCulture);
            }
        }

        internal static string Logon1 {
            get {
                return ResourceManager.GetString("Logon1", resourceCulture);
            }
        }

        internal static string Main {
            get {
                return ResourceManager.GetString("Main", resourceCulture);
            }
        }

        internal static string Main2 {
            get {
                return ResourceManager.GetString("Main2", resourceCulture);
            }
        }

        internal static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }

        internal static string Preferences {
            get {
                return ResourceManager.GetString("Preferences", resourceCulture);
            }
        }

        internal static string Preferences_UpdateSuccessful {
            get {
                return ResourceManager.GetString("Preferences_UpdateSuccessful", resourceCulture);
            }
        }

        internal static string Preferences2 {
            get {
                return ResourceManager.GetString("Preferences2", resourceCulture);
            }
        }

        internal static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }

        internal static string Registration_Updated {
            get {
                return ResourceManager.GetString("Registration_Updated", resourceCulture);
            }
        }

        internal static string Registration_UpdateFailed {
            get {
                return ResourceManager.GetString("Registration_UpdateFailed", resourceCulture);
            }
        }

        internal static string Registration1 {
            get {
                return ResourceManager.GetString("Registration1", resourceCulture);
            }
        }

        internal static string Registration2 {
            get {
                return ResourceManager.GetString("Registration2", resourceCulture);
            }
        }

        internal static string Registration3 {
            get {
                return ResourceManager.GetString("Registration3", resourceCulture);
            }
        }

        internal static string Repair_Database {
            get {
                return ResourceManager.GetString("Repair_Database", resourceCulture);
            }
        }

        internal static string RootName {
            get {
                return ResourceManager.GetString("RootName", resourceCulture);
            }
        }

        internal static string Shrink_Database {
            get {
                return ResourceManager.GetString("Shrink_Database", resourceCulture);
            }
        }

        internal static string Skin_Email {
            get {
                return ResourceManager.GetString("Skin_Email", resourceCulture);
            }
        }

        internal static string Skin_License {
            get {
                return ResourceManager.GetString("Skin_License", resourceCulture);
            }
        }

        internal static string Skin_UserName {
            get {
                return ResourceManager.GetString("Skin_UserName", resourceCulture);
            }
        }

        internal static string UpdateLogon_Success {
            get {
                return ResourceManager.GetString("UpdateLogon_Success", resourceCulture);
            }
        }

        internal static string WebBrowser {
            get {
                return ResourceManager.GetString("WebBrowser", resourceCulture);
            }
        }
    }
}
