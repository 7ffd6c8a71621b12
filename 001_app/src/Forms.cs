using System;
using DevExpress.XtraEditors;

namespace app
{
    // Forms SubFormTaobaoLink and FrmMain open. Placeholders: their content is not written yet.

    /// <summary>
    /// 编辑一个设置值。
    /// </summary>
    public class ToolForm : XtraForm
    {
        private readonly ExecuteSpiderEnum m_Item;
        private readonly Func<string, bool> m_Validator;
        private string m_Value;

        public ToolForm(ref string value, ExecuteSpiderEnum item, Func<string, bool> validator)
        {
            m_Value = value;
            m_Item = item;
            m_Validator = validator;
        }
    }

    /// <summary>
    /// 注册登录页。
    /// </summary>
    public class SubFormLicense : XtraForm
    {
    }

    /// <summary>
    /// 登记队列。
    /// </summary>
    public class _QueueEvent : XtraForm
    {
        public void _LoaderEvent()
        {
        }
    }

    /// <summary>
    /// 激活窗口。
    /// </summary>
    public class _CompilerEvent : XtraForm
    {
        public void ActivationMsg(string first, string second, string third)
        {
        }
    }

    public class AuthedForm : XtraForm
    {
    }
}
