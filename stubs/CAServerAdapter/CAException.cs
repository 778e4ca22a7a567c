// Part of the CA server adapter stand-in (see CAServerAdapter.cs): the error it raises.
using System;

namespace CAServerAdapter
{
    /// <summary>
    /// CA 验证失败
    /// </summary>
    public class CAException : Exception
    {
        public CAException(string strMessage) : base(strMessage) { }
    }
}
