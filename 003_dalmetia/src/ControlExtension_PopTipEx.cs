/*
 * Extension methods that attach a popup tip to a control. Each call builds a FlyoutPanel holding a
 * BstPoptipBtn with the text, then hooks MouseEnter and MouseLeave handlers that show and hide it.
 * The tip appears only for enabled DevExpress SimpleButton or TextEdit senders; on other controls
 * the handlers do nothing. A shared weak table keeps, for each control, a delegate that undoes the
 * last attachment, so setting a tip again replaces the old panel instead of stacking a second one.
 * Both overloads return true on success, and false after disposing the new panel on failure.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;

namespace dalmetia
{
    /// <summary>
    /// Control类扩展提示
    /// </summary>
    public static class ControlExtension_PopTipEx
    {
        //每个控件当前提示的移除方法（AttachTip记下）
        private static readonly ConditionalWeakTable<Control, Action> m_RemoveTip = new ConditionalWeakTable<Control, Action>();

        /// <summary>
        /// 挂上提示的鼠标事件：同一控件先前的提示面板和事件先移除
        /// </summary>
        private static void AttachTip(Control ctrl, FlyoutPanel panel, EventHandler enter, EventHandler leave)
        {
            Action removeTip;
            if (m_RemoveTip.TryGetValue(ctrl, out removeTip))
            {
                // The entry must be removed before Add runs below, because
                // ConditionalWeakTable.Add throws when the key is already present. The stored
                // delegate then unhooks the old handlers, hides the old popup and disposes the old
                // panel.
                m_RemoveTip.Remove(ctrl);
                removeTip();
            }
            ctrl.MouseEnter += enter;
            ctrl.MouseLeave += leave;
            // The entry lives only as long as ctrl does. The delegate captures ctrl, enter, leave
            // and panel, so the next call can undo exactly this attachment.
            m_RemoveTip.Add(ctrl, delegate { ctrl.MouseEnter -= enter; ctrl.MouseLeave -= leave; panel.HidePopup(); panel.Dispose(); });
        }

        /// <summary>
        /// 设置控件等提示信息
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="popTipText"></param>
        /// <param name="beakLocation"></param>
        /// <returns>成功:true 失败:false</returns>
        public static Boolean SetPopTipText(this Control ctrl, String popTipText, BeakPanelBeakLocation beakLocation)
        {
            //注 Name属性不能做更改
            FlyoutPanel m_FlyoutPanel = null;
            //尝试
            try
            {
                // Each call builds a separate panel and its own MouseEnter and MouseLeave handlers
                // for ctrl; AttachTip removes the previous call's panel and handlers.
                m_FlyoutPanel = new FlyoutPanel();
                //设置弹出显示位置
                m_FlyoutPanel.BeakLocation = beakLocation;
                //显示关闭按钮
                m_FlyoutPanel.OptionsButtonPanel.ShowExpandButton = false;

                //显示库
                BstPoptipBtn tmpbtn = new BstPoptipBtn();
                //显示文本
                tmpbtn.Text = popTipText;
                //相应库
                m_FlyoutPanel.Controls.Add(tmpbtn);

                //缓冲处理
                tmpbtn.ResumeLayout();

                //处理应用类
                tmpbtn.FlyoutPanelObj.OwnerControl = ctrl;
                // Both assignments set the owner of tmpbtn's inner panel, since OwnerControl
                // forwards to FlyoutPanelObj; m_FlyoutPanel itself is given no owner here.
                tmpbtn.OwnerControl = ctrl;

                //鼠标 事件注册
                EventHandler enter = new EventHandler(delegate (object sender, EventArgs e)
                {
                    //如果当前控件为按钮且为启用状态
                    if ((sender is DevExpress.XtraEditors.SimpleButton) && (((DevExpress.XtraEditors.SimpleButton)sender).Enabled == true))
                    {
                        // The tip is shown only while the sender is enabled. A TextEdit sender is
                        // tested after SimpleButton, and any other sender type leaves the tip
                        // hidden.
                        m_FlyoutPanel.ShowBeakForm();
                    }
                    //如果当前控件为编辑框且为启用状态
                    else if ((sender is DevExpress.XtraEditors.TextEdit) && (((DevExpress.XtraEditors.TextEdit)sender).Enabled == true))
                    {
                        m_FlyoutPanel.ShowBeakForm();
                    }
                });

                //鼠标 事件注册
                EventHandler leave = new EventHandler(delegate (object sender, EventArgs e)
                {
                    //如果当前控件为按钮
                    if (sender is DevExpress.XtraEditors.SimpleButton)
                    {
                        // Unlike MouseEnter it does not ask for the enabled state, so a control
                        // disabled while its tip is showing still hides the tip on leave.
                        m_FlyoutPanel.HidePopup();
                    }
                    //如果当前控件为编辑框
                    else if (sender is DevExpress.XtraEditors.TextEdit)
                    {
                        m_FlyoutPanel.HidePopup();
                    }
                });
                // Must come after both handlers exist, because the remover it stores unsubscribes
                // exactly these delegate instances.
                AttachTip(ctrl, m_FlyoutPanel, enter, leave);

                // Success means the handlers are attached; nothing is shown until the mouse next
                // enters ctrl.
                return true;
            }
            catch (Exception ex)
            {
                //释放
                if (m_FlyoutPanel != null)
                {
                    // Disposes only the panel built in this call. An exception before AttachTip
                    // leaves any earlier tip on ctrl untouched.
                    m_FlyoutPanel.Dispose();
                }

                return false;
            }
            finally 
            {
                //缓冲处理
                ctrl.ResumeLayout();
            }
        }

        /// <summary>
        /// 设置控件提示信息
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="popTipText"></param>
        /// <param name="nocompare"></param>
        /// <returns>成功:true 失败:false</returns>
        public static Boolean SetPopTipText(this Control ctrl, String popTipText, Boolean nocompare = true)
        {
            //注 Name属性不能做更改
            FlyoutPanel m_FlyoutPanel = null;
            //尝试
            try
            {
                // The local was set to null just above, so this block runs on every call. Unlike
                // the other overload, no BeakLocation is set, so the panel keeps its default.
                if (m_FlyoutPanel == null)
                {
                    m_FlyoutPanel = new FlyoutPanel();
                    //显示关闭按钮
                    m_FlyoutPanel.OptionsButtonPanel.ShowExpandButton = false;

                    //显示库
                    BstPoptipBtn tmpbtn = new BstPoptipBtn();
                    //显示文本
                    tmpbtn.Text = popTipText;
                    //相应库
                    m_FlyoutPanel.Controls.Add(tmpbtn);

                    //缓冲处理
                    tmpbtn.ResumeLayout();

                    //处理应用类
                    tmpbtn.FlyoutPanelObj.OwnerControl = ctrl;
                    // As in the other overload, this sets the inner panel's owner a second time.
                    tmpbtn.OwnerControl = ctrl;

                    #region 注册事件
                    //鼠标 事件注册
                    EventHandler enter = new EventHandler(delegate (object sender, EventArgs e)
                    {
                        //如果当前控件为按钮且为启用状态
                        if ((sender is DevExpress.XtraEditors.SimpleButton) && (((DevExpress.XtraEditors.SimpleButton)sender).Enabled == true))
                        {
                            m_FlyoutPanel.ShowBeakForm();
                        }
                        //如果当前控件为编辑框且为启用状态
                        else if ((sender is DevExpress.XtraEditors.TextEdit) && (((DevExpress.XtraEditors.TextEdit)sender).Enabled == true))
                        {
                            m_FlyoutPanel.ShowBeakForm();
                        }
                    });

                    //鼠标 事件注册
                    EventHandler leave = new EventHandler(delegate (object sender, EventArgs e)
                    {
                        //如果当前控件为按钮
                        if (sender is DevExpress.XtraEditors.SimpleButton)
                        {
                            m_FlyoutPanel.HidePopup();
                        }
                        //如果当前控件为编辑框
                        else if (sender is DevExpress.XtraEditors.TextEdit)
                        {
                            m_FlyoutPanel.HidePopup();
                        }
                    });
                    // Replaces any tip set earlier on ctrl by either overload, since both
                    // overloads share the same table.
                    AttachTip(ctrl, m_FlyoutPanel, enter, leave);
                    #endregion
                }

                return true;
            }
            catch (Exception ex)
            {
                //释放
                if (m_FlyoutPanel != null)
                {
                    m_FlyoutPanel.Dispose();
                }

                // Returns false after any exception while building or attaching; ctrl.ResumeLayout
                // in finally still runs.
                return false;
            }
            finally
            {
                //缓冲处理
                ctrl.ResumeLayout();
            }
        }
    }
}
