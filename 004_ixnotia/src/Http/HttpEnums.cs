using System;
using System.Net;

namespace ixnotia.Http
{
    #region Public 타입종류
    /// <summary>
    /// 받아올 Result Type을 명시한다.
    /// </summary>
    public enum ResultType
    {
        /// <summary>Result Data를 string형으로 저장한다.</summary> 
        String,
        /// <summary>Result Data를 byte 형식으로 저장한다.</summary> 
        Byte,
        /// <summary>Result Data를 string과 byte로 각각 저장한다.</summary> 
        StringByte
    }

    /// <summary>
    /// 쿠키를 받아올 종류를 명시한다.
    /// </summary>
    public enum ResultCookieType
    { 
        /// <summary>Result 에 Header쿠키를 string형으로 저장한다.</summary> 
        String,
        /// <summary>Result 에 Header쿠키를 CookieCollection 형으로 저장한다.</summary> 
        CookieCollection,
        /// <summary>Result 에 Header쿠키를 CookieContainer 형으로 저장한다.</summary> 
        CookieContainer
    }

    /// <summary>
    /// 보낼 POST Data Type을 명시한다.
    /// </summary>
    public enum PostDataType
    {
        /// <summary>문자열 데이터를 보낸다.</summary>
        String,
        /// <summary>byte 데이터를 보낸다.</summary>
        Byte,
        /// <summary>파일 경로의 파일을 업로드 한다.</summary>
        FilePath
    }

    /// <summary>
    /// 방문자의 브라우저정보를 담을 타입을 명시한다.
    /// </summary>
    public enum AType
    {
        /// <summary>UserAgent 문자열로 저장 합니다.</summary>
        Text,
        /// <summary>Img src 속성 값으로 저장 합니다.</summary>
        Img
    }
    #endregion
}
