/*
 * Loads a settings object from a file on first use, falls back to a default object when nothing
 * can be read, and writes the object back on request. The generic base holds the single cached
 * instance; subclasses supply the file path and the default. The user-setup subclass applies the
 * stored language and skin when constructed. It then listens for language and skin changes, copies
 * each new value into the settings and saves them at once.
 */
using System;
using BLCommon;
using DevExpress.LookAndFeel;
using Newtonsoft.Json;

namespace VelleTix
{
    public abstract class ClientSetupSvcBase<T> where T : class, new()
    {
        private T _Data = null;
        protected abstract string FilePath { get; }
        public T Data
        {
            get
            {
                // Loading happens only while nothing is cached, so the file is read at most once
                // unless it yields null.
                if (_Data == null)
                {
                    _Data = SerializeHelper.GetData<T>(FilePath);
                }
                if (_Data == null)
                {
                    // A default created here stays in memory only until SaveData or ResetData
                    // writes it.
                    _Data = GetDefaultData();
                }
                return _Data;
            }
        }
        public void ResetData()
        {
            _Data = GetDefaultData();
            // Unlike SaveData, a failed write here is not caught and reaches the caller.
            SerializeHelper.SaveData(_Data, FilePath);
        }
        public void SaveData()
        {
            try
            {
                SerializeHelper.SaveData(_Data, FilePath);
            }
            catch (Exception ex)
            {
                // A failed save is logged and swallowed, so the in-memory values and the file can
                // differ afterwards.
                LoggerHelper.Log(ex);
            }
        }
        public abstract T GetDefaultData();
    }
    public class SVLUserSetupService : ClientSetupSvcBase<SVLUserSetupData>
    {
        protected override string FilePath
        {
            get { return ClientHelper.GetUserDocumentsPath() + "UserSetup.json"; }
        }

        public override SVLUserSetupData GetDefaultData()
        {
            return new SVLUserSetupData();
        }

        public SVLUserSetupService()
        {
            ResManager.CurrentLang = this.Data.Lang;
            // Removing the handler before adding it keeps this instance from being subscribed
            // twice.
            ResManager.LangChaged -= new Action(ResManager_LangChaged);
            ResManager.LangChaged += new Action(ResManager_LangChaged);
            // With no stored skin, the active skin is recorded in the settings; otherwise the
            // stored skin is applied.
            if (this.Data.Skin.IsNullorEmpty())
                this.Data.Skin = UserLookAndFeel.Default.ActiveSkinName;
            else UserLookAndFeel.Default.SetSkinStyle(this.Data.Skin);

            UserLookAndFeel.Default.StyleChanged -= Default_StyleChanged;
            UserLookAndFeel.Default.StyleChanged += Default_StyleChanged;
        }

        void Default_StyleChanged(object sender, EventArgs e)
        {
            this.Data.Skin = UserLookAndFeel.Default.ActiveSkinName;
            this.SaveData();
        }

        private void ResManager_LangChaged()
        {
            Data.Lang = ResManager.CurrentLang;
            this.SaveData();
        }
    }
}
