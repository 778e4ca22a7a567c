/*
 * Declares a parameterless, serializable callback type for double-click notifications.
 */
using System;

namespace TALLEREN.DataModel
{
    [Serializable]
    public delegate void ViewItemDoubleClickedEventHandler();
}
