/*
 * Brings the application database up to the newest schema by reading the stored version and then
 * applying every missing upgrade step in order, major by major and minor by minor. Each step runs
 * a per-major upgrade class and stores the new version only if that step succeeds, so the stored
 * version names the last step that finished. The embedded SQL scripts are loaded once before any
 * step runs, because the steps read them from static properties.
 */
using Common;

namespace JalteZa
{
    public class SaUpgrades : UpgradesBase
    {
        /// <summary>
        /// Highest major version that has an upgrade class; the walk stops after this major.
        /// </summary>
        private const int LATEST_MAJOR_DB_VERSION = 4;

        public SaUpgrades(IMainform main, string path)
            : base(main, path)
        {
        }

        public bool UpgradeDatabasesAndFiles()
        {
            var version = getVersion();

            // A null version (getVersion failed) leaves parts null and is treated as corruption,
            // as is a version with no dot.
            var parts = version?.Split('.');
            if ((parts == null) || parts.Length <= 1) {
                throw new System.ApplicationException($"Corrupted database. Please contact the Solritix Support team. Version {version}");
            }

            int major = parts[0].cvt_zi();
            int minor = parts[1].cvt_zi();
            int max_minor = getMaxMinorVersion(LATEST_MAJOR_DB_VERSION);
            // The database is up to date only when the major is at least the latest and the minor
            // has reached that major's highest step.
            if ((major >= LATEST_MAJOR_DB_VERSION) && (minor >= max_minor)) {
                return true;
            }

            SqlScripts.Init();

            minor++;
            while (major <= LATEST_MAJOR_DB_VERSION) {
                max_minor = getMaxMinorVersion(major);
                for (int u = minor; u <= max_minor; u++) {
                    // The first failure stops the walk; steps already done keep their stored
                    // version, so a later run resumes from there.
                    if (! update(major, u)) {
                        return false;
                    }
                }
                major++;
                minor = 1;
            }

            return true;

        }

        private int getMaxMinorVersion(int major)
        {
            switch (major) {
            case 1:
                return V1_Upgrades.MAX_MINOR_VERSION;
            case 2:
                return V2_Upgrades.MAX_MINOR_VERSION;
            case 3:
                return V3_Upgrades.MAX_MINOR_VERSION;
            case 4:
                return V4_Upgrades.MAX_MINOR_VERSION;
            default:
                // An unknown major has no steps, so the inner loop runs zero times for it.
                return 0;
            }
        }

        private bool update(int major, int minor)
        {
            if (! updateDatabase(major, minor)) {
                return false;
            }
            // The version is written only after the database step has succeeded.
            if (! updateVersioning($"{major}.{minor}.0.0")) {
                return false;
            }
            return true;
        }

        private bool updateDatabase(int major, int minor)
        {
            try {
                bool done;
                switch (major) {
                case 1:
                    done = new V1_Upgrades(main, path).upgrade(minor); break;
                case 2:
                    done = new V2_Upgrades(main, path).upgrade(minor); break;
                case 3:
                    done = new V3_Upgrades(main, path).upgrade(minor); break;
                case 4:
                    done = new V4_Upgrades(main, path).upgrade(minor); break;
                default:
                    throw new System.ApplicationException($"Configurator not wired in for {major}.{minor}");
                }
                // A step that returns false has failed as surely as one that throws.
                if (! done) {
                    throw new System.ApplicationException($"Upgrade step {major}.{minor} failed");
                }
                return true;
            } catch (System.Exception e) {
                ErrorHandler.ShowMessage(ErrorHandler.BuildErrorMessage(e, "Could not upgrade application database.\nPlease contact NORLETEC Support"));
                return false;
            }
        }

    }
}
