/*
 * Maps each of the seventeen pattern letters A to Q to the text returned by the matching
 * Patterns_Info method.
 */
namespace DetectorThinClient
{
    /// <summary>The signal patterns A-Q and the text of each from Patterns_Info.</summary>
    public class PatternsManager
    {
        private Program owner;
        /// <summary>
        /// Created once with the manager and used for every lookup.
        /// </summary>
        private Patterns_Info info = new Patterns_Info();

        /// <summary>The pattern letters.</summary>
        public string[] Patterns = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q" };

        public PatternsManager(Program obj)
        {
            owner = obj;
        }

        /// <summary>The potential causes of the pattern, or "" for a letter that is not a pattern.</summary>
        public string getPatternInfo(string pattern)
        {
            // Matching is exact and case-sensitive, so "a" or " A" falls to the default and
            // returns "". A letter added to Patterns needs its own case here, or it also gets "".
            switch (pattern)
            {
                case "A": return info.get_A_info();
                case "B": return info.get_B_info();
                case "C": return info.get_C_info();
                case "D": return info.get_D_info();
                case "E": return info.get_E_info();
                case "F": return info.get_F_info();
                case "G": return info.get_G_info();
                case "H": return info.get_H_info();
                case "I": return info.get_I_info();
                case "J": return info.get_J_info();
                case "K": return info.get_K_info();
                case "L": return info.get_L_info();
                case "M": return info.get_M_info();
                case "N": return info.get_N_info();
                case "O": return info.get_O_info();
                case "P": return info.get_P_info();
                case "Q": return info.get_Q_info();
                default: return "";
            }
        }
    }
}
