/*
 * Creates a smart part of type T in a work item and shows it in the named workspace, with a
 * shorter overload that passes no source.
 */
using BLCommon;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Collections;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.WinForms;
using System;
using System.Windows.Forms;

namespace VelleTix
{
    public static class WorkItemExtension
    {
        public static T AddPart<T>(this WorkItem workitem,string workspaceName)
        {
            return AddPart<T>(workitem, workspaceName, null);
        }

        public static T AddPart<T>(this WorkItem workitem, string workspaceName, object source)
        {

            IWorkspace workspace = workitem.Workspaces[workspaceName];

            // The missing workspace is reported before any part is created, so a bad name leaves
            // the work item unchanged.
            if (workspace == null)
                throw new ApplicationException(string.Format("Workspace :{0} not found.",workspaceName));

            T part = workitem.SmartParts.AddNew<T>();

            workspace.Show(part);

            return part;
        }
    }
}
