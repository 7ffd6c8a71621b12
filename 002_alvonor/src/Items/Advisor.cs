/*
 * Initializes a static field once, when the class is first used, through chained library calls
 * given this class's type handle and two method groups.
 */
using IXNOTIA.BasicAction;
using LiteDB;
using System.Data.SQLite;

namespace alvonor.Items
{
    class Advisor
    {
        internal static void ForgotAuthentication(int typemdt)
        {
        }

        internal static object _Field = PrototypeAction.InsertMap(typeof(Advisor).TypeHandle).FillAssociateObjectType(RelateAction.FillAssociateObjectType).RegisterFieldWrapper(FieldAction.RegisterFieldWrapper);
    }
}
