/*
 * Checks a proposed scan profile name and returns an error message, or an empty string when the
 * name is acceptable.
 */
using System.Collections.Generic;
using System.Linq;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;

namespace DaldaLor.Presenters
{
    public class SettingsPresenter
    {
        #region Constructor

        public SettingsPresenter()
        { }

        #endregion

        #region Validate Profile Name
        public string ValidateProfileName(string profile_name)
        {
            if (string.IsNullOrEmpty(profile_name))
            {
                // Null and empty names both take this branch.
                return "Profile Name cannot be null";
            }
            else
            {
                List<ScanProfile> profiles = UVDBMgr.GetProfileList();
                // The match is exact and case-sensitive against every stored profile, so "Base"
                // passes even if "base" exists.
                if (profiles.Any(p => p.ProfileName == profile_name))
                {
                    return "Profile Name must be unique";
                }
            }
            // An empty result signals a valid name.
            return "";
        }
        #endregion
    }
}
