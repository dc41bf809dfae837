using System;

namespace PalidinMiddleWare.Models
{
    /// <summary>
    /// Enum to return to thin client
    /// </summary>
    /// 
    [Flags]
    public enum EnumUVFields
    {
        /// <summary>
        /// Property  DocumentClassCode
        /// </summary>
        DocumentClassCode   =   1,

        /// <summary>
        /// Property  DocumentClassName
        /// </summary>
        DocumentClassName   =   2,

        /// <summary>
        /// Property  Document Number
        /// </summary>
        DocumentNumber  =   4,

        /// <summary>
        /// Property  IssuingStateName
        /// </summary>
        IssuingStateName    =   8,

        /// <summary>
        /// Property  IssuingStateCode
        /// </summary>
        IssuingStateCode    =   16,

        /// <summary>
        /// Property  LastName
        /// </summary>
        LastName    =   32,

        /// <summary>
        /// Property FirstName
        /// </summary>
        FirstName   =   64,

        /// <summary>
        /// Property TransactionDate
        /// </summary>
        TransactionDate =   128,

        /// <summary>
        /// Property IssueDate
        /// </summary>
        IssueDate   =   256,
        /// <summary>
        /// Property ExpirationDate
        /// </summary>
        ExpirationDate  =   512,

        /// <summary>
        /// Property DateOfBirth
        /// </summary>
        DateOfBirth =   1024,

        /// <summary>
        /// Property Fullname
        /// </summary>
        Fullname    =   2048,

        /// <summary>
        /// Property Sex
        /// </summary>
        Sex =   4096,

        /// <summary>
        /// Property Address
        /// </summary>
        Address =   8192,

        /// <summary>
        /// Property HeightAndWeight
        /// </summary>
        HeightAndWeight =   16384,

        /// <summary>
        /// Property HairAndEye
        /// </summary>
        HairAndEye  =   32768,

        /// <summary>
        /// Property NationalityAndBirthPlace
        /// </summary>
        NationalityAndBirthPlace    =   65536,

        /// <summary>
        /// Property PortraitImage
        /// </summary>
        PortraitImage   =   131072,

        /// <summary>
        /// Property IDFrontImage
        /// </summary>
        IDFrontImage    =   262144,

        /// <summary>
        /// Property other images * 
        /// </summary>
        OtherImages     =  524288
    }
}
