/*
 * Decides whether this machine has permission and loads the saved preferences into GlobalVariable.
 * A stored registration is checked against the machine's serial number. Without one, a saved
 * "UserInfo" setting with four '|'-separated fields is used to request a key through
 * CommonMethod.PostKey, and a key that verifies is saved. Everything runs in the constructor,
 * which waits on the request.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using TorvaLio.Core;
using TorvaLio.utility;
using static TorvaLio.Core.GlobalExtensionMethod;

namespace TorvaLio
{
    /// <summary>
    /// Interaction logic for Splash.xaml
    /// </summary>
    public partial class Splash
    {
        private readonly GlobalDatabase _globalDatabase;

        public Splash()
        {
            _globalDatabase = new GlobalDatabase(Constant.ConnectionString);
            InitializeComponent();
            var mySerialNo = GetSerialNo();

            bool hasRegistration = false;
            SystemInfo registration = _globalDatabase.GetRegistration();
            string usersDetail = _globalDatabase.GetSetting("UserInfo");
            if (registration != null)
            {
                hasRegistration = true;
            }

            if (hasRegistration)
            {
                // Permission comes only from the stored key; "UserInfo" is not consulted on this
                // path.
                CheckPermission(registration.UserKey, mySerialNo);
            }
            else
            {
                GlobalVariable.HasPermission = false;
                if (!string.IsNullOrEmpty(usersDetail))
                {
                    // For "a|b|c|d", keys becomes "b|c" and "a" is passed as the last argument.
                    // The fourth field only counts toward the length check.
                    string[] temp = usersDetail.Split('|');
                    if (temp.Length == 4)
                    {
                        string keys = (temp[1] + "|" + temp[2]);
                        Task<string> data = CommonMethod.PostKey(mySerialNo.CustomEncode(Constant.replacer), keys, "Hindi", temp[0]);
                        // Reading Result blocks the constructor until the request finishes. A
                        // reply of the text "null" means no key was given.
                        if (data.Result != "null")
                        {
                            CheckPermission(data.Result, mySerialNo);
                            if (GlobalVariable.HasPermission)
                            {
                                _globalDatabase.SaveDataRegistration(mySerialNo, data.Result);
                            }
                        }
                    }
                }
            }

            var onEnglishUI = _globalDatabase.GetSetting(AllSetting.OnEnglishUI.ToString());
            // A missing setting turns English off, and otherwise the stored "True" or "False" is
            // parsed.
            GlobalVariable.IsEnglishOn = (onEnglishUI != "") && Convert.ToBoolean(onEnglishUI);

            GlobalVariable.CharTime = _globalDatabase.GetSetting(AllSetting.CharPractice.ToString());
            GlobalVariable.EssayTime = _globalDatabase.GetSetting(AllSetting.EssayPractice.ToString());
            GlobalVariable.WordTime = _globalDatabase.GetSetting(AllSetting.WordPractice.ToString());
        }

        /// <summary>
        /// Any AccessType other than None grants permission. The outcome is kept only in
        /// GlobalVariable.HasPermission.
        /// </summary>
        private void CheckPermission(string userKey, string mySerialNo)
        {
            AccessType accessType = userKey.VerifyMd5Hash(mySerialNo, Constant.replacer);
            if (accessType == AccessType.None)
            {
                GlobalVariable.HasPermission = false;
            }
            else
            {
                GlobalVariable.HasPermission = true;
            }
        }
    }
}
