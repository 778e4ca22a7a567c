/*
 * Declares a serializable callback type that receives the double-clicked LabTestInfo.
 */
using System;

namespace TALLEREN.DataModel
{
    [Serializable]
    public delegate void LabTestLabelDoubleClickedEventHandler(LabTestInfo lti);
}
