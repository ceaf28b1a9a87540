// Stand-in for the Steamworks library (namespace Steamworks.Ugc): publishing a new Workshop item or
// an edit of one of the user's own items into the stand-in's JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Steamworks.Data;

namespace Steamworks.Ugc
{
    public class PublishResult
    {
        public bool Success => Result == Result.OK;

        public PublishedFileId FileId { get; internal set; }

        public Result Result { get; internal set; }
    }

    public class Editor
    {
        /// <summary>
        /// Largest preview file the Workshop takes.
        /// </summary>
        public const long PreviewLimit = 1024 * 1024;

        private readonly PublishedFileId? fileId;
        private string title;
        private string description;
        private List<string> tags;
        private bool? isPublic;
        private string contentFolder;
        private string previewFile;

        private Editor(PublishedFileId? fileId)
        {
            this.fileId = fileId;
        }

        /// <summary>
        /// Edits an existing item; only the fields set are changed (tags are replaced when any is set).
        /// </summary>
        public Editor(PublishedFileId fileId) : this((PublishedFileId?)fileId)
        {
        }

        /// <summary>
        /// A new item owned by the logged-in user.
        /// </summary>
        public static Editor NewCommunityFile => new Editor(null);

        public Editor WithTitle(string title)
        {
            this.title = title;
            return this;
        }

        public Editor WithDescription(string description)
        {
            this.description = description;
            return this;
        }

        public Editor WithTag(string tag)
        {
            tags = tags ?? new List<string>();
            tags.Add(tag);
            return this;
        }

        public Editor WithPublicVisibility(bool isPublic = true)
        {
            this.isPublic = isPublic;
            return this;
        }

        public Editor WithContent(string folder)
        {
            contentFolder = folder;
            return this;
        }

        public Editor WithPreviewFile(string path)
        {
            previewFile = path;
            return this;
        }

        /// <summary>
        /// Writes the item to the file: FileNotFound for a missing content folder, preview file or
        /// edited item, LimitExceeded for a preview over PreviewLimit, AccessDenied for another
        /// author's item, Fail when the client is not initialised.
        /// </summary>
        public Task<PublishResult> SubmitAsync()
        {
            var standin = Standin.Current;
            if (standin == null)
            {
                return Done(Result.Fail, 0);
            }
            if (contentFolder != null && !Directory.Exists(contentFolder) ||
                previewFile != null && !File.Exists(previewFile))
            {
                return Done(Result.FileNotFound, fileId ?? 0);
            }
            if (previewFile != null && new FileInfo(previewFile).Length > PreviewLimit)
            {
                return Done(Result.LimitExceeded, fileId ?? 0);
            }
            lock (standin.Sync)
            {
                ItemData item;
                if (fileId.HasValue)
                {
                    item = standin.FindItem(fileId.Value.Value);
                    if (item == null)
                    {
                        return Done(Result.FileNotFound, fileId.Value);
                    }
                    if (!standin.IsUser(item.Owner))
                    {
                        return Done(Result.AccessDenied, fileId.Value);
                    }
                }
                else
                {
                    item = new ItemData
                    {
                        Id = standin.Data.Items.Select(i => i.Id).DefaultIfEmpty(0ul).Max() + 1,
                        Owner = standin.Data.User.Id
                    };
                    standin.Data.Items.Add(item);
                }
                item.Title = title ?? item.Title;
                item.Description = description ?? item.Description;
                item.Tags = tags ?? item.Tags;
                item.Public = isPublic ?? item.Public;
                item.Preview = previewFile != null ? Path.GetFullPath(previewFile) : item.Preview;
                if (contentFolder != null)
                {
                    item.Content = Path.GetFullPath(contentFolder);
                    item.FileSize = new DirectoryInfo(contentFolder).GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
                }
                item.Updated = DateTime.UtcNow;
                standin.Save();
                return Done(Result.OK, item.Id);
            }
        }

        private static Task<PublishResult> Done(Result result, PublishedFileId id)
        {
            return Task.FromResult(new PublishResult { Result = result, FileId = id });
        }
    }
}
