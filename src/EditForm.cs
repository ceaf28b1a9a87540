/*
 * Uploads a Workshop item through Steamworks. SetData fills the fields from an existing item, or
 * blanks them for a new one, and records the item with its starting folder and preview paths.
 * ShowDialog runs the modal dialog, moving to the main window's thread when called from another
 * thread. The upload handler builds an Editor from the fields, sends only changed files, and on
 * success reads the published item back into Result. Without SetData, source stays null, so the
 * form uploads a new item and offers no tags.
 */
using BLCommon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DraleVo;
using Steamworks.Ugc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelleTix
{
    /// <summary>
    /// Uploads a new Workshop item or an edit of one of the user's own items.
    /// </summary>
    public class EditForm : XtraForm
    {
        /// <summary>
        /// The item being edited, or null for a new one; it decides between a new or existing
        /// Editor and whether a content folder is required.
        /// </summary>
        private Item source;
        private List<SearchTags> tags = new List<SearchTags>();
        /// <summary>
        /// The paths first shown in the boxes; the upload compares against them so that an
        /// untouched box sends no file.
        /// </summary>
        private string oldContent = "";
        private string oldPreview = "";

        public EditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set only after a successful submit and read-back.
        /// </summary>
        public bool UploadSucced { get; private set; }

        /// <summary>
        /// The item as published, read back after a successful upload.
        /// </summary>
        public Item Result { get; private set; }

        /// <summary>
        /// Fills the fields from the item; null starts a new, empty item.
        /// </summary>
        public EditForm SetData(Item item)
        {
            source = item;
            Text = ResManager.GetRes(item == null ? "Upload" : "Edit");
            txtTitle.Text = item?.Title ?? "";
            txtDescription.Text = item?.Description ?? "";
            chkPublic.Checked = item?.IsPublic ?? true;
            btxtContent.Text = oldContent = item?.Directory ?? "";
            btxtPreview.Text = oldPreview = item?.PreviewImageUrl == null ? "" : new Uri(item.PreviewImageUrl).LocalPath;
            // One entry per configured tag, pre-checked when the item already has it. The same
            // list is bound to the check list and read again on upload.
            tags = ConfigHelper.WorkshopTags.Select(t => new SearchTags(t) { Checked = item != null && item.Tags.Contains(t) }).ToList();
            chklistTags.DataSource = tags;
            return this;
        }

        /// <summary>
        /// The modal dialog; called off the UI thread it runs on the main window's thread.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            // The first open form is taken as the main window and owner.
            Form main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (main != null && main.InvokeRequired)
            {
                // Invoke blocks the calling thread until the dialog closes, then hands back the
                // boxed result.
                return (DialogResult)main.Invoke(new Func<DialogResult>(() => base.ShowDialog(main)));
            }
            return base.ShowDialog();
        }

        private async void btnUpload_Click(object sender, EventArgs e)
        {
            string title = txtTitle.Text.Trim();
            string content = btxtContent.Text.Trim();
            string preview = btxtPreview.Text.Trim();
            // && binds before ||, so this warns on an empty title, or on a new item without a
            // folder; an edit with an empty folder passes.
            if (title.Length == 0 || source == null && content.Length == 0)
            {
                MsgService.ShowWarning(ResManager.GetRes("Please enter a title and choose a content folder."));
                return;
            }
            // Blocks a second submit while awaiting Steam; the finally block enables the button
            // again after success, failure or an exception.
            btnUpload.Enabled = false;
            try
            {
                // Title is trimmed but description is sent as typed.
                Editor editor = (source == null ? Editor.NewCommunityFile : new Editor(source.Id))
                    .WithTitle(title).WithDescription(txtDescription.Text).WithPublicVisibility(chkPublic.Checked);
                foreach (SearchTags tag in tags.Where(t => t.Checked))
                {
                    editor.WithTag(tag.TagValue);
                }
                // Only a changed folder or image is sent, so an edit keeps the item's own files.
                if (content.Length > 0 && content != oldContent)
                {
                    editor.WithContent(content);
                }
                if (preview.Length > 0 && preview != oldPreview)
                {
                    editor.WithPreviewFile(preview);
                }
                // Awaiting keeps the window responsive during the upload.
                PublishResult published = await editor.SubmitAsync();
                if (!published.Success)
                {
                    // The dialog stays open so the fields can be corrected and sent again.
                    MsgService.ShowError(GetErrorMsg(published.Result, content, preview), null);
                    return;
                }
                // Result holds the item as Steam now has it, not the local field values.
                Result = await Item.GetAsync(published.FileId);
                UploadSucced = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MsgService.ShowError(ex);
            }
            finally
            {
                btnUpload.Enabled = true;
            }
        }

        /// <summary>
        /// AccessDenied gets its own text and LimitExceeded means the preview is too large.
        /// FileNotFound checks the folder first, then the image, e.g. a missing folder gives
        /// ContentNotFind even if the image is also missing. Any other result becomes None, whose
        /// generic text gets the result name appended, as "Steam reported an error. (Timeout)".
        /// </summary>
        private static string GetErrorMsg(Steamworks.Result result, string content, string preview)
        {
            if (result == Steamworks.Result.AccessDenied)
            {
                return ResManager.GetRes("Only your own items can be edited.");
            }
            EnumSteamErrorCode code = result == Steamworks.Result.LimitExceeded ? EnumSteamErrorCode.PreviewLimitExceeded
                : result != Steamworks.Result.FileNotFound ? EnumSteamErrorCode.None
                : content.Length > 0 && !Directory.Exists(content) ? EnumSteamErrorCode.ContentNotFind
                : preview.Length > 0 && !File.Exists(preview) ? EnumSteamErrorCode.PerviewImageNotFind
                : EnumSteamErrorCode.None;
            return new SteamException(code).GetUserMsg() + (code == EnumSteamErrorCode.None ? $" ({result})" : "");
        }

        private void btxtContent_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The browser opens at the current folder; cancelling leaves the box unchanged.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = btxtContent.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    btxtContent.Text = dialog.SelectedPath;
                }
            }
        }

        private void btxtPreview_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = ResManager.GetRes("Images") + "|*.png;*.jpg;*.jpeg;*.gif" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    btxtPreview.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// chklistTags shows SearchTags.Text and ties each box to SearchTags.Checked. btnCancel, as
        /// CancelButton with DialogResult Cancel, also closes on Esc.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblTags = new DevExpress.XtraEditors.LabelControl();
            this.chklistTags = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.chkPublic = new DevExpress.XtraEditors.CheckEdit();
            this.lblContent = new DevExpress.XtraEditors.LabelControl();
            this.btxtContent = new DevExpress.XtraEditors.ButtonEdit();
            this.lblPreview = new DevExpress.XtraEditors.LabelControl();
            this.btxtPreview = new DevExpress.XtraEditors.ButtonEdit();
            this.btnUpload = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            //
            // lblTitle
            //
            this.lblTitle.Location = new System.Drawing.Point(12, 15);
            this.lblTitle.Text = ResManager.GetRes("Title");
            //
            // txtTitle
            //
            this.txtTitle.Location = new System.Drawing.Point(130, 12);
            this.txtTitle.Size = new System.Drawing.Size(380, 22);
            //
            // lblDescription
            //
            this.lblDescription.Location = new System.Drawing.Point(12, 45);
            this.lblDescription.Text = ResManager.GetRes("Description");
            //
            // txtDescription
            //
            this.txtDescription.Location = new System.Drawing.Point(130, 42);
            this.txtDescription.Size = new System.Drawing.Size(380, 90);
            //
            // lblTags
            //
            this.lblTags.Location = new System.Drawing.Point(12, 143);
            this.lblTags.Text = ResManager.GetRes("Tags");
            //
            // chklistTags
            //
            this.chklistTags.CheckOnClick = true;
            this.chklistTags.DisplayMember = "Text";
            this.chklistTags.CheckMember = "Checked";
            this.chklistTags.Location = new System.Drawing.Point(130, 140);
            this.chklistTags.Size = new System.Drawing.Size(380, 96);
            //
            // chkPublic
            //
            this.chkPublic.Location = new System.Drawing.Point(130, 244);
            this.chkPublic.Size = new System.Drawing.Size(380, 22);
            this.chkPublic.Text = ResManager.GetRes("Public");
            //
            // lblContent
            //
            this.lblContent.Location = new System.Drawing.Point(12, 277);
            this.lblContent.Text = ResManager.GetRes("Content Folder");
            //
            // btxtContent
            //
            this.btxtContent.Location = new System.Drawing.Point(130, 274);
            this.btxtContent.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.btxtContent.Size = new System.Drawing.Size(380, 22);
            this.btxtContent.ButtonClick += this.btxtContent_ButtonClick;
            //
            // lblPreview
            //
            this.lblPreview.Location = new System.Drawing.Point(12, 307);
            this.lblPreview.Text = ResManager.GetRes("Preview Image");
            //
            // btxtPreview
            //
            this.btxtPreview.Location = new System.Drawing.Point(130, 304);
            this.btxtPreview.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.btxtPreview.Size = new System.Drawing.Size(380, 22);
            this.btxtPreview.ButtonClick += this.btxtPreview_ButtonClick;
            //
            // btnUpload
            //
            this.btnUpload.Location = new System.Drawing.Point(324, 342);
            this.btnUpload.Size = new System.Drawing.Size(90, 28);
            this.btnUpload.Text = ResManager.GetRes("Upload");
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(420, 342);
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.Text = ResManager.GetRes("Cancel");
            //
            // EditForm
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 384);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblTags);
            this.Controls.Add(this.chklistTags);
            this.Controls.Add(this.chkPublic);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.btxtContent);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.btxtPreview);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.MemoEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblTags;
        private DevExpress.XtraEditors.CheckedListBoxControl chklistTags;
        private DevExpress.XtraEditors.CheckEdit chkPublic;
        private DevExpress.XtraEditors.LabelControl lblContent;
        private DevExpress.XtraEditors.ButtonEdit btxtContent;
        private DevExpress.XtraEditors.LabelControl lblPreview;
        private DevExpress.XtraEditors.ButtonEdit btxtPreview;
        private DevExpress.XtraEditors.SimpleButton btnUpload;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
