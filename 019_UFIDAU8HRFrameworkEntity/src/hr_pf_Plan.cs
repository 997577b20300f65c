/*
 * Gives read-only access to nineteen entries of an EntityManaged record. Each property returns the
 * EntityItem that the inherited Items collection holds under the property's own name. Nothing is
 * cached, converted or checked here, so every value is whatever Items holds when the getter runs.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_pf_Plan : EntityManaged
    {

        /// <summary>
        /// The key is the class name prefixed with PK_, matching the property name character for
        /// character.
        /// </summary>
        public EntityItem PK_hr_pf_Plan
        {
            get { return Items["PK_hr_pf_Plan"];}
        }
        public EntityItem vPlanCode
        {
            get { return Items["vPlanCode"];}
        }

        public EntityItem vPlanName
        {
            get { return Items["vPlanName"];}
        }
        /// <summary>
        /// dCheckBeginDate/dCheckEndDate and dCheckPeriodBegin/dCheckPeriodEnd are four separate
        /// keys; this class neither relates the two pairs nor checks that a begin comes before its
        /// end.
        /// </summary>
        public EntityItem dCheckBeginDate
        {
            get { return Items["dCheckBeginDate"];}
        }
        public EntityItem dCheckEndDate
        {
            get { return Items["dCheckEndDate"];}
        }
        public EntityItem rCheckFrequence
        {
            get { return Items["rCheckFrequence"];}
        }
        public EntityItem nCheckObject
        {
            get { return Items["nCheckObject"];}
        }
        public EntityItem tCheckAim
        {
            get { return Items["tCheckAim"];}
        }
        public EntityItem rGradeMode
        {
            get { return Items["rGradeMode"];}
        }
        public EntityItem bSeal
        {
            get { return Items["bSeal"];}
        }
        public EntityItem bStartup
        {
            get { return Items["bStartup"];}
        }

        public EntityItem bGoFlow
        {
            get { return Items["bGoFlow"];}
        }
        /// <summary>
        /// Here the keys are nStatus2 and vStatus1 with a capital S, whereas hr_om_jobCtrl and
        /// others pass nstatus2 and vstatus1; the literal written in each class is what reaches
        /// Items.
        /// </summary>
        public EntityItem nStatus2
        {
            get { return Items["nStatus2"];}
        }
        public EntityItem vStatus1
        {
            get { return Items["vStatus1"];}
        }
        public EntityItem hrts
        {
            get { return Items["hrts"];}
        }
        public EntityItem dCheckPeriodBegin
        {
            get { return Items["dCheckPeriodBegin"];}
        }
        public EntityItem dCheckPeriodEnd
        {
            get { return Items["dCheckPeriodEnd"];}
        }
        public EntityItem rPlanState
        {
            get { return Items["rPlanState"];}
        }
        public EntityItem vDepartment
        {
            get { return Items["vDepartment"];}
        }
        

    }
}
