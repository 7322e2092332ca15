using System;

namespace HTMLQuickFormPilot
{
    /// <summary>
    /// An enum of the different Settings page types
    /// </summary>
    public enum SettingsPageType
    {
        /// <summary>
        /// None has value zero, so it is this enum's default value.
        /// </summary>
        None,
        General,
        Relationships,
        Properties,
        AddElement,
        AddTree,
        Move,
        Node,
        Element,
        Enumerators,
        Serialization,
        Memory
    }
}
