/*
 * Links a planned test case result item to a TFS work item edited through a
 * TfsPlannedTestCaseResultItemControl. The control is built with field infos taken from the
 * project's property grid provider. On load, the linked work item is loaded into it. On store, the
 * control's values are written back and the work item is saved; if a new one was created, its ID
 * is recorded on the test case. The link between test case and work item lives only in the
 * "Tfs.WorkItemID" attribute: getWorkItem reads it and associateWorkItem writes it. The controls
 * passed to NotifyLoaded and NotifyStored are cast to TfsPlannedTestCaseResultItemControl, so they
 * must come from GetPlannedTestCaseResultItemTfsEditControl.
 */
using System;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.TfsPlugIn.Code.BusinessObjectProperties;
using SybeNix.TfsPlugIn.Code.PlugIn;
using SybeNix.TfsPlugIn.Properties;
using SybeNix.TfsPlugIn.UI;
using DalvoVo;
using Attribute = SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;

namespace SybeNix.TfsPlugIn.Code
{
    public class PlannedTestCaseResultItemCommunication : ITfsPlannedTestCaseResultItemCommunication
    {
        /// <summary>
        /// Supplies the work item store through ServerController and the project whose property
        /// grid yields the field infos.
        /// </summary>
        private readonly TfsConnectPlugInModule _associatedModule;

        public PlannedTestCaseResultItemCommunication(TfsConnectPlugInModule associatedModule)
        {
            _associatedModule = associatedModule;
        }

        Control ITfsPlannedTestCaseResultItemCommunication.
            GetPlannedTestCaseResultItemTfsEditControl(object plannedTestCaseResultItem)
        {
            // The cast throws InvalidCastException if the caller passes anything other than a
            // PlannedTestCaseResultItem.
            PlannedTestCaseResultItem ptcri = (PlannedTestCaseResultItem) plannedTestCaseResultItem;
            TfsPlannedTestCaseResultItemControl result = new TfsPlannedTestCaseResultItemControl();
            // Field infos are rebuilt for every control created; nothing is cached between calls.
            TfsTestResultFieldInfoCollection fieldInfos = generateFieldInfos();
            result.Initialize(_associatedModule, ptcri, fieldInfos);
            return result;
        }

        void ITfsPlannedTestCaseResultItemCommunication.NotifyLoaded(object plannedTestCaseResult,
            Control plannedTestCaseResultItemUserControl)
        {
            PlannedTestCaseResultItem ptcri = (PlannedTestCaseResultItem) plannedTestCaseResult;
            TfsPlannedTestCaseResultItemControl tc = (TfsPlannedTestCaseResultItemControl) plannedTestCaseResultItemUserControl;
            // This is null when the test case carries no positive work item ID, and LoadFromItem
            // receives that null.
            TfsWorkItem item = getWorkItem(ptcri);
            tc.LoadFromItem(item);
        }

        void ITfsPlannedTestCaseResultItemCommunication.NotifyTestResultChanged(object testResult,
            Control plannedTestCaseResultItemUserControl)
        {
        }

        void ITfsPlannedTestCaseResultItemCommunication.NotifyStored(object plannedTestCaseResultItem,
            Control plannedTestCaseResultItemUserControl)
        {
            PlannedTestCaseResultItem ptcri = (PlannedTestCaseResultItem) plannedTestCaseResultItem;
            TfsPlannedTestCaseResultItemControl tc = (TfsPlannedTestCaseResultItemControl) plannedTestCaseResultItemUserControl;
            TfsWorkItem item = getWorkItem(ptcri);
            // The item goes in by ref so StoreToItem can replace it with a new work item; the
            // returned StoreResult says which case happened.
            StoreResult sr = tc.StoreToItem(ref item);
            // Saving happens before associateWorkItem, so the ID recorded on the test case belongs
            // to the saved item.
            if (item != null)
                item.Save();

            // don't write on existing and nothing modified
            if (sr == StoreResult.StoredAsNewWorkItem)
                associateWorkItem(ptcri, item);
        }

        #region helpers

        private TfsTestResultFieldInfoCollection generateFieldInfos()
        {
            ProjectPropertyGridProvider ppgp = new ProjectPropertyGridProvider(_associatedModule, _associatedModule.Project);
            return ppgp.FieldInfos;
        }

        #endregion

        private static void associateWorkItem(PlannedTestCaseResultItem ptcri, TfsWorkItem workItem)
        {
            // Reached when StoreToItem reports a new work item but leaves the reference null; the
            // resource message is shown to the user.
            if (workItem == null)
                throw new Exception(Resources.TfsPlugIn_SR_PlannedTestCaseResultItemCommunication_associateWorkItem_No_work_item_in_TFS_found_to_update__Please_enable_the_option_to_allow_the_creation_of_new_TFS_items_from_within_SybeNix_);

            TestCase testCase = ptcri.PlannedTestCase.TestCase;
            // This reads the attribute set directly on the test case, not the cumulated value used
            // in getWorkItem. With a stored "42" and workItem.ID 42 nothing is written; with ID 57
            // the attribute becomes "57".
            if (ConvertHelper.ToInt32(ptcri.Project.AttributeManager.GetAttributeValue(testCase, "Tfs.WorkItemID")) != workItem.ID)
            {
                Attribute attrbID = checkCreateAttribute(ptcri.Project, testCase, "Tfs.WorkItemID");

                attrbID.Entail = false;
                attrbID.Name = "Tfs.WorkItemID";
                // Invariant culture keeps the stored number free of locale-specific formatting.
                attrbID.Value = workItem.ID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                attrbID.Store();
            }
        }

        /// <summary>
        /// Gets the named attribute from the object, backed by a String-typed style field, and
        /// files it under the imported UI category; its value is left for the caller to set and
        /// store.
        /// </summary>
        private static Attribute checkCreateAttribute(Project project, IAttributeAware aaw, string attributeName)
        {
            AttributeStyleField asf = checkCreateAttributeStyleField(project);
            Attribute attrbID = aaw.GetAttribute(attributeName, asf);
            attrbID.UICategoryName = Resources.TfsPlugIn_SR_TestCaseTfsImporter_checkCreateAttribute_TfsImported;
            return attrbID;
        }

        /// <summary>
        /// The first String-typed field found in any existing style is reused. Only when no style
        /// has one is a field created, in the style named by the imported resource; that style is
        /// created first if missing.
        /// </summary>
        private static AttributeStyleField checkCreateAttributeStyleField(Project project)
        {
            foreach (AttributeStyle aso in project.AttributeManager.GetAllAttributeStyles())
                foreach (AttributeStyleField asf in project.AttributeManager.GetAttributeStyleFields(aso))
                    if (asf.FieldType == AttributeStyleFieldType.String)
                        return asf;

            AttributeStyle myAso = project.AttributeManager.GetAttributeStyleByName(Resources.TfsPlugIn_SR_TestCaseTfsImporter_checkCreateAttribute_TfsImported);
            // The style is created and stored only if the lookup by name finds nothing.
            if (DBObjectBase.IsNullOrEmpty(myAso))
            {
                myAso = project.AttributeManager.CreateNewAttributeStyle();
                myAso.Name = Resources.TfsPlugIn_SR_TestCaseTfsImporter_checkCreateAttribute_TfsImported;
                myAso.Store();
            }

            AttributeStyleField myAsf = project.AttributeManager.CreateNewAttributeStyleField();
            myAsf.AttributeStyle = myAso;
            myAsf.FieldType = AttributeStyleFieldType.String;
            // The field name is the resource text formatted with the String enum's description.
            myAsf.Name = String.Format(Resources.TfsPlugIn_SR_TestCaseTfsImporter_checkCreateAttribute_TfsImported2, StringHelper.GetEnumDescription(AttributeStyleFieldType.String, true));
            myAsf.Store();

            return myAsf;
        }

        /// <summary>
        /// Uses the cumulated attribute value rather than the direct read in associateWorkItem; an
        /// ID of zero or below returns null without querying the work item store.
        /// </summary>
        private TfsWorkItem getWorkItem(PlannedTestCaseResultItem ptcri)
        {
            int workItemID = ConvertHelper.ToInt32(ptcri.Project.AttributeManager.GetCumulatedAttributeValue(ptcri.PlannedTestCase.TestCase, "Tfs.WorkItemID"));
            if (workItemID > 0)
                return _associatedModule.ServerController.WorkItemStore.GetWorkItem(workItemID);
            return null;
        }
    }
}
