/*
 * Holds a nesting object and a table control, and sends select-all and select-reverse calls to
 * whichever table type that control is. It runs actions on a synchronization context when one is
 * set. Clear-sheet notifications raise their event through that same path. Enabling the control
 * moves the call onto the control's UI thread when it comes from another thread.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

// 全局类
namespace GridCtrlDev
{
    public class CtrlSenior
    {
        internal List<SetSeleTabCtrl> TabControlList = new List<SetSeleTabCtrl>();
        public enum EReportType
        {
            ReportNest=0,
            ReportProcess=1,
        }
        public enum TabDirect
        {
            Hor,  //控件横向排列
            Ver,    //控件纵向排列
        }
        public CtrlSenior(emcam2.Nesting nesting,Control tab)
        {
            Nesting = nesting;
            TabCtrl = tab;
        }
        internal void UIInit()
        {
            Nesting?.OnSplitControlExStretch(false);
        }
        public SynchronizationContext SynchronizationContext { get; set; }
        /// <summary>
        /// Runs the action synchronously: directly when no context is set, otherwise through Send,
        /// which blocks until the context has run it.
        /// </summary>
        internal void Excute(System.Action action, object state = null)
        {
            if (SynchronizationContext == null)
                action();
            else
                SynchronizationContext.Send(d=>action(), state);
        }

        internal void Excute<T>(System.Action<T> action, T state)
        {
            if (SynchronizationContext == null)
                action?.Invoke(state);
            else
                SynchronizationContext.Send(d => action?.Invoke((T)System.Convert.ChangeType(d, typeof(T))), state);
        }

        public emcam2.Nesting Nesting { get; private set; }
        public Control TabCtrl { get; private set; }
        public event System.Action ClearSheetEvent;
        internal void OnClearSheetEvent() => Excute(()=> { ClearSheetEvent?.Invoke(); });

        /// <summary>
        /// A PSTableVer or PSTableHor table handles this; any other control ignores the call.
        /// </summary>
        internal void OnSelectAll(GridCtrlDev.SetSeleTabCtrl n, bool b)
        {
           if(TabCtrl is PSTableVer ver) ver.SelectAll(n, b);
           else (TabCtrl as PartSheetDetails.PSTableHor)?.SelectChange(n, x => x.Selected = b);
        }
        internal void OnSelectReverse(GridCtrlDev.SetSeleTabCtrl n)
        {
            if (TabCtrl is PSTableVer ver) ver.SelectReverse(n);
            else (TabCtrl as PartSheetDetails.PSTableHor)?.SelectChange(n, x => x.Selected = !x.Selected);
        }
        public void Report(EReportType eReportType = EReportType.ReportNest)
        {
            Nesting?.Report(eReportType);
        }

        public void EnableControl(bool b)
        {
            // From another thread the call is queued with BeginInvoke and returns without waiting.
            // The queued call then runs on the UI thread and takes the else branch.
            if(TabCtrl.InvokeRequired)
            TabCtrl.BeginInvoke(new System.Action<bool>(EnableControl), b);
            else TabCtrl.Enabled = b;
        }
    }
}
