/*
 * Selects which document fields and images are kept in history. Each member is a separate bit, so
 * values combine, and the image upload code tests the last three with HasFlag.
 */
using System;

namespace DaldaLor.Code.DocEngines
{
    [Flags]
    public enum EnumUVFields
    {
        None = 0,
        DocumentClassCode = 0x1, DocumentClassName = 0x2, DocumentNumber = 0x4, IssuingStateName=0x8, IssuingStateCode=0x10,
        LastName = 0x20, FirstName = 0x40, TransactionDate = 0x80, IssueDate = 0x100, ExpirationDate = 0x200, DateOfBirth = 0x400, 
        Fullname = 0x800, Sex = 0x1000, Address = 0x2000, HeightAndWeight = 0x4000, HairAndEye = 0x8000,
        NationalityAndBirthPlace = 0x10000, PortraitImage = 0x20000, IDFrontImage = 0x40000, OtherImages = 0x80000
    }
}
