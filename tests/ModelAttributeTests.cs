using System;
using System.Reflection;
using DataCollect.Models;
using ixnotia.Util;
using Xunit;

namespace tests
{
    public class ModelAttributeTests
    {
        [Fact]
        public void ModelAttributes_KeepTheirArguments()
        {
            // Attributes are read from the sDetailUrl property by name; renaming it leaves url
            // null.
            PropertyInfo url = typeof(TaobaoLinkModel).GetProperty("sDetailUrl");

            // A missing attribute makes GetCustomAttribute return null, so the member access
            // throws instead of failing an assertion.
            Assert.Equal(2000, ((CharsCountLimitAttribute)Attribute.GetCustomAttribute(url, typeof(CharsCountLimitAttribute))).MaxCharsCount);
            Assert.Equal("TaobaoLink", ((ComeFromAttribute)Attribute.GetCustomAttribute(url, typeof(ComeFromAttribute))).ComeFrom);
            Assert.Equal("sDetailUrl", ((ComeFieldAttribute)Attribute.GetCustomAttribute(url, typeof(ComeFieldAttribute))).ComeField);
            Assert.False(((HasNewNameAttribute)Attribute.GetCustomAttribute(url, typeof(HasNewNameAttribute))).HasNewName);
        }

        [Fact]
        public void AttributeHelper_ReadsTaobaoLinkModel()
        {
            Type model = typeof(TaobaoLinkModel);

            Assert.Equal("TaobaoLink", model.GetTableName());
            Assert.Equal("nId", model.GetPrimary());
            // nId is the primary key, yet IsIncrement reports it as not self-increasing.
            Assert.False(model.IsIncrement());
            Assert.True(model.IsPrimary(model.GetProperty("nId")));
            Assert.False(model.IsPrimary(model.GetProperty("sTitle")));
            Assert.False(model.ExistIsDeletedColumn());
            Assert.Equal("sTitle", model.GetProperty("sTitle").GetColName());
            Assert.Equal(typeof(int), AttributeHelper.GetFieldType<TaobaoLinkModel>("nId"));
            Assert.Equal("关键词", AttributeHelper.GetFieldRemark<TaobaoLinkModel>("sKeyword"));
            Assert.Equal(7, AttributeHelper.GetPrimaryKeyValue(new TaobaoLinkModel { nId = 7 }));
        }

        [Fact]
        public void EnumHelper_ListsAndParsesNames()
        {
            Assert.Equal(5, EnumHelper.GetNameList(typeof(EExtType)).Count);
            // Index 4 is the fifth member, so this depends on the declaration order of EExtType.
            Assert.Equal(153, EnumHelper.GetValueList(typeof(EExtType))[4]);
            Assert.True(EnumHelper.ExistQueryType(typeof(EExtType), "e_ExtType_XLSX"));
            Assert.False(EnumHelper.ExistQueryType(typeof(EExtType), "e_ExtType_DOC"));
            Assert.Equal(4, EnumHelper.GetEnumValue(typeof(EExtType), "e_ExtType_TXT"));
        }
    }
}
