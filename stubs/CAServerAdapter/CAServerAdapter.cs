// Stand-in for the CA (certificate authority) signature and sign-in server's client adapter,
// which can't be had here. It vouches for nothing: every verification it is asked for fails
// with a CAException, so the services take their own error path for a refused signature.
namespace CAServerAdapter
{
    /// <summary>
    /// CA 服务适配器替身：所有验证都被拒绝
    /// </summary>
    public class CAServerAdapter
    {
        /// <summary>
        /// 验证签名数据并取回待验原文；替身一律拒绝
        /// </summary>
        public void SrvHello(string strSignedData, ref string strVerifyData, ref string strLoginCode, ref string strCASrvCert)
        {
            throw new CAException("CA stand-in: signature refused");
        }

        /// <summary>
        /// 验证登录码；替身一律拒绝
        /// </summary>
        public void SrvAuth(string strVerifyCode, string strVerifyData, ref string strIPValue)
        {
            throw new CAException("CA stand-in: authentication refused");
        }

        /// <summary>
        /// 验证签名；替身一律拒绝
        /// </summary>
        public int VerifySignData(string strSignedData, string strData, int nLenData, string strCert, ref string strErr)
        {
            throw new CAException("CA stand-in: signature refused");
        }
    }
}
