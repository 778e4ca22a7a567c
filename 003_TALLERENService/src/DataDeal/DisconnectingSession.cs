/*
 * Wraps an ISession in a transparent proxy that forwards every call to the real session by
 * reflection. Only Disconnect is handled specially: any active transaction is rolled back first,
 * then the call goes through. Callers use Wrap and work with the returned ISession as with the
 * original.
 */
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using NHibernate;

namespace DataDeal
{
    /// <summary>
    /// 会话代理：服务的只读调用开了事务却不提交就 Disconnect，NHibernate 5 对此报错；
    /// 这里 Disconnect 前先回滚仍未结束的事务（与事务随后被释放时的结果相同），其余调用照转
    /// </summary>
    public class DisconnectingSession : RealProxy
    {
        private readonly ISession m_clsSession;

        /// <summary>
        /// Private, so instances come only from Wrap.
        /// </summary>
        private DisconnectingSession(ISession session) : base(typeof(ISession))
        {
            m_clsSession = session;
        }

        /// <summary>
        /// 包装会话
        /// </summary>
        public static ISession Wrap(ISession session)
        {
            // The caller gets the transparent proxy, typed as ISession, not the proxy object
            // itself.
            return (ISession)new DisconnectingSession(session).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage clsCall = (IMethodCallMessage)msg;
            // The match is by method name only, so every Disconnect overload goes through the
            // rollback step.
            if (clsCall.MethodName == "Disconnect")
            {
                ITransaction clsTransaction = m_clsSession.GetCurrentTransaction();
                // Rollback runs only when a transaction exists and is still active. Already
                // committed or rolled-back transactions are left alone.
                if (clsTransaction != null && clsTransaction.IsActive)
                {
                    clsTransaction.Rollback();
                }
            }
            // The same args array is passed to Invoke and to ReturnMessage, so any values the
            // session writes into ref or out arguments reach the caller.
            object[] args = clsCall.Args;
            try
            {
                object objRet = clsCall.MethodBase.Invoke(m_clsSession, args);
                return new ReturnMessage(objRet, args, args.Length, clsCall.LogicalCallContext, clsCall);
            }
            catch (TargetInvocationException ex)
            {
                // Reflection wraps the session's exception, so the inner exception is returned.
                // The caller then sees the same exception the real session threw.
                return new ReturnMessage(ex.InnerException, clsCall);
            }
        }
    }
}
