/*
 * Captions naming tools that create and delete policies and each kind of rule, switch the rule
 * view between Thumbnails, Icons and Details, and open encryption settings.
 */
namespace Renralio.Deviceshield.Policies
{
    public class ToolNames
    {
        public const string newPolicy = "New Policy";
        public const string deletePolicy = "Delete Policy";
        public const string newPortRule = "New Port Rule";
        public const string newDeviceRule = "New Device Rule";
        public const string newModelRule = "New Device Model Rule";
        public const string newFileRule = "New File Rule";
        public const string deleteRule = "Delete Rule";
        public const string thumbnailView = "Thumbnails";
        public const string iconsView = "Icons";
        public const string detailsView = "Details";
        public const string encryptionSettings = "Encryption Settings";
    }
}
