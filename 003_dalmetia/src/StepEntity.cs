/*
 * Holds one step's order, name and description, stored as given without checks. StepViewer draws
 * StepOrder inside the step's dot and draws StepName with StepDesc beneath it.
 */
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// 步骤实体实体
    /// </summary>
    public class StepEntity
    {
        /// <summary>
        /// StepOrder is only a label: StepViewer places and colors steps by list position, so the
        /// numbers need not be unique or consecutive.
        /// </summary>
        int m_StepOrder;
        string m_StepName, m_StepDesc;

        public int StepOrder {
            get
            {
                return this.m_StepOrder;
            }

            set
            {
                this.m_StepOrder = value;
            }
        }
        public string StepName
        {
            get
            {
                return this.m_StepName;
            }

            set
            {
                this.m_StepName = value;
            }
        }
        //步骤描述
        public string StepDesc
        {
            get
            {
                return this.m_StepDesc;
            }

            set
            {
                this.m_StepDesc = value;
            }
        }

        public StepEntity(int stepOrder, string stepName, string stepDesc)
        {
            this.m_StepOrder = stepOrder;
            this.m_StepName = stepName;
            this.m_StepDesc = stepDesc;
        }
    }
}
