/*
 * Declares two exception types for web service errors and a class of shared constants. The
 * constants cover database names, integer return codes, composite format strings for image and
 * document locations, media type names, data filter flags, and the length limits and text pieces
 * used for course-record text.
 */
using System;


/// <summary>
/// IHDWSInvalidParamExp:场若参数不合法
/// </summary>
public class IHDWSInvalidParamExp : System.ApplicationException
{
    /// <summary>
    /// Both exception types derive from ApplicationException and offer only the default constructor
    /// and one that takes the message.
    /// </summary>
    public IHDWSInvalidParamExp() : base() { }
    public IHDWSInvalidParamExp(String Param) : base(Param) { }
}

/// <summary>
/// IHDWSException:Webservices异常处理
/// </summary>
public class IHDWSException : System.ApplicationException
{
    public IHDWSException() : base() { }
    public IHDWSException(String Param) : base(Param) { }
}

public class IHDWSConst
{
    /// <summary>
    /// 常数定义
    /// </summary>
    /// 
    //数据库名定义
    public const string strDBone = "DBOne";
    public const string strDBtwo = "DBTwo";

    



    //成功
    public const int SUCCEED = 0;

    // DataBase Return
    public const int DB_RETURN_ZERO = 0;

    //pasvr返回错误
    public const int WS_EXCEPTION = 1;
    /// <summary>
    /// XDB_EXCEPTION is typed short while the other codes are int; several codes share a value,
    /// such as 0 for SUCCEED and DB_RETURN_ZERO and 1 for WS_EXCEPTION and DATA_NOT_EXIST, so a
    /// code can only be read in the context of the call that returned it.
    /// </summary>
    public const short XDB_EXCEPTION = 2;

    //数据库操作返回////操作数据库存储过程,数据不存在
    public const int DATA_NOT_EXIST = 1;

    //药品数据库错误
    public const int FORBID_ACCESS = 999;


    // 检查详细信息路径
    public const string DICOM_PATH = "{0}@{1}:{2}/{3}";
    /// <summary>
    /// The FTP template takes five arguments in the standard URL layout
    /// user:password@host:port/path.
    /// </summary>
    public const string FTP_PATH = "ftp://{0}:{1}@{2}:{3}/{4}";
    public const string CD_PATH = "{0}/{1}";
    /// <summary>
    /// The verbatim string keeps the two leading backslashes of the UNC share path literal.
    /// </summary>
    public const string NETSHARE_PATH = @"\\{0}\{1}";

    public const string MEDIATYPE_NETSHARE = "NETSHARE";
    public const string MEDIATYPE_CD = "CD";
    public const string MEDIATYPE_DICOM = "DICOM";
    public const string MEDIATYPE_FTP = "FTP";


    /// <summary>
    /// This template uses the same user, password, host and port layout, then places three more
    /// arguments under mrfiles/mr and ends with a .doc file name.
    /// </summary>
    public const string WORD_MR_FTP_PATH = "ftp://{0}:{1}@{2}:{3}/mrfiles/mr/{4}/{5}/{6}.doc";


    //数据过滤1-过滤，0-不过滤
    public const string DATA_FILTER = "1";
    public const string DATA_NOT_FILTER = "0";


    //病程相关
    public const int ACT_TITLE_DB_LENGTH = 500;
    public const int ACT_LOCATION_DB_LENGTH = 100;
    public const int ACT_DEPICT_DB_LENGTH = 500;
    public const int ACT_STATUSDEPICT_DB_LENGTH = 500;
    /// <summary>
    /// The split flag is the full-width semicolon rather than the ASCII one, so splitting on ';'
    /// would not find it.
    /// </summary>
    public const string TEXT_ACTSTATUS_SPLIT_FLAG = "；";
    public const string TEXT_DOUBLE_OMIT = "……";
    public const string TEXT_ACT_EDIT_DESC = "修改，";
    public const string TEXT_ACT_STOP_DESC = "停止，";
    /// <summary>
    /// Month, day and hour use single-letter specifiers, so they have no leading zero, while
    /// minutes and seconds always have two digits.
    /// </summary>
    public const string DATETIME_FORMAT = "yyyy-M-d H:mm:ss";


    //WebService的命名空间
    public const string NAMESPACE = "";
}
