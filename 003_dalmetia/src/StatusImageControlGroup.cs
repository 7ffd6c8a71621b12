/*
 * Makes StatusImageControls act like radio buttons. One handler added to each control's BtnClick
 * first calls the caller's handler, then checks the clicked control and unchecks the rest,
 * resetting their shown image to DefaultImage.
 */
using System;

namespace dalmetia
{
 public class StatusImageControlGroup
    {
        public static void SetSameGroup(Action<object, EventArgs> clickHandler, params StatusImageControl[] ctlList)
        {
            if (ctlList == null || ctlList.Length == 0) return;

            EventHandler innerClickHandler = null;

            innerClickHandler = (sender, e) =>
            {
                //设置EventHandler判断是否被订阅
                if (clickHandler != null) clickHandler(sender, e);

                foreach (StatusImageControl ctl in ctlList)
                {
                    if (object.ReferenceEquals(ctl, sender))
                    {
                        ctl.Checked = true;
                        continue;
                    }
                    ctl.Checked = false;
                    // Reassigning through the setter puts the default image back on screen.
                    ctl.DefaultImage = ctl.DefaultImage;
                }
            };

            for (int i = 0; i < ctlList.Length; i++)
            {
                ctlList[i].BtnClick += innerClickHandler;
            }

        }
    }
}
