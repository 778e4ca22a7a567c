/*
 * Delegate types for callbacks that return nothing. One takes no arguments; the other three pass
 * the EventInfo or ExamInfo record involved.
 */
using System;

namespace TALLEREN.DataModel
{
    [Serializable]
    public delegate void FoldingValueChangedEventHandler();
    [Serializable]
    public delegate void EventLabelDoubleClickedEventHandler(EventInfo ei);
    [Serializable]
    public delegate void ExamLabelDoubleClickedEventHandler(ExamInfo ei);
    [Serializable]
    public delegate void ExamImageClickedEventHandler(ExamInfo ei);
}
