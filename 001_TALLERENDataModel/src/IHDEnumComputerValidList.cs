/*
 * Serializes as a bare collection of IHDEnumComputerValid items rather than as an object.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [CollectionDataContract]
    public class IHDEnumComputerValidList : IHDList<IHDEnumComputerValid>
    {
    }
}
