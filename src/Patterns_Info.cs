/*
 * Supplies fixed text on likely causes for each lettered signal shape, with one parameterless
 * method for each letter from A to Q. Patterns_Info has no fields and its constructor does
 * nothing, so any instance returns the same strings and the methods can be called in any order.
 * Each text is a concatenation of string literals. Line breaks appear only where a literal
 * contains \n, so each numbered cause starts on a new line, while the pieces of one cause join
 * with no separator added.
 */
namespace DetectorThinClient
{
  public class Patterns_Info {
    /// <summary>
    /// There is nothing to set up, because every text lives entirely inside its method body.
    /// </summary>
    public Patterns_Info() {

    }

    /// <summary>
    /// Each of the three causes begins with \n, so the heading stays on the first line and causes 1
    /// to 3 each get a line of their own.
    /// </summary>
    public string get_A_info() {
      return "Potential Causes: " +
        "\n1.Turbidity spike due to water hammer, physical disturbance(e.g., nearby construction) or other short time scale event " +
        "\n2. Passage of a contaminant that was injected/introduced only a short distance upstream from the monitoring location.For example, backflow from a connected building into the distribution system could be the cause." +
        "\n3.Instrument malfunction (usually only a few seconds)";
    }

    /// <summary>
    /// Only the first cause has a leading \n, so the sewage example that follows continues on the
    /// same line as cause 1.
    /// </summary>
    public string get_B_info() {
      return "Potential Causes:" +
        "\n1.Dilution occurring very near the measurement location." +
        "For example, a very fast injection of sewage into the system.  If sewage has a different property" +
        "(e.g., lower conductivity) the sewage dilutes the main flow.";
    }

    /// <summary>
    /// The returned text is identical to get_D_info, so shapes C and D show the same explanation.
    /// Editing one method does not change the other.
    /// </summary>
    public string get_C_info() {
      return "Potential Causes: " +
        "\n1.Very short time scale flow reversal" +
        "or change of water source with water of two different sources or qualities in the pipe.  This one seems overly complicated and I expect it to be uncommon.";
    }

    public string get_D_info() {
      return "Potential Causes: " +
        "\n1.Very short time scale flow reversal" +
        "or change of water source with water of two different sources or qualities in the pipe.  This one seems overly complicated and I expect it to be uncommon.";
    }

    /// <summary>
    /// References to other shapes inside the text are plain words only; no code links this method
    /// to the method for the shape it names.
    /// </summary>
    public string get_E_info() {
      return "Potential Causes:" +
        "\n 1.This seems unlikely.The more likely version is LEFT_SIDE_POSITIVE_HUMP." +
        "That is because dispersion and diffusion for a flowing fluid look like the other signal." +
        "This signal is what you might see if water were stagnant and a contaminant were introduced immediately at the measurement point " +
        "\n 2.Maybe this could be a pressure transient in a pipeline.  I have not studied those, but it makes sense that pressure could go up and down symmetrically.";
    }

    /// <summary>
    /// Like get_E_info, this gives two causes, and the second sentence of each cause continues on
    /// that cause's line.
    /// </summary>
    public string get_F_info() {
      return "Potential Causes:" +
        "\n1. This seems unlikely." +
        "The more likely version is K – Left_SIDE_Side_HUMP." +
        "This follows the same logic as on the prior slide(E – positive pyramid)." +
        "\n2.Maybe this could be a pressure transient in a pipeline." +
        "  I have not studied those, but it makes sense that pressure could go up and down symmetrically.";
    }

    /// <summary>
    /// There are three causes here. Cause 1 spans four literals, with its parenthesised
    /// explanations joined inline before the \n that starts cause 2.
    /// </summary>
    public string get_G_info() {
      return "Potential Causes:" +
        "\n1.Storage emptying and filling." +
        "  This is commonly seen at a location where water flows into a tank part of the time" +
        "(water quality is the quality in the upstream portion of the pipe) and out of tank the other part of the time" +
        "(water quality is the water quality in the tank and is often different from the water in the pipe that fills the tank)." +
        "\n2.Intermediate time scale change in flow direction or water source." +
        "\n3.The tails of the shape are related to the hydraulics at the location";
    }

    public string get_H_info() {
      return "Potential Causes:" +
        "\n1.More or less the same as the previous slide, but here the level of the contaminant drops because it is lower in the water temporarily flowing through the pipe.";
    }

    /// <summary>
    /// The curly quotation marks are ordinary characters in the literal, so the source file's
    /// encoding must preserve them for them to appear as written.
    /// </summary>
    public string get_I_info() {
      return "Potential Causes:" +
        "\n1.Passage of a contaminant." +
        "  This is a very common scenario and probably the most important one to characterize." +
        "  The recession part of the curve is not a straight line because it corresponds to a dispersion and" +
        " flow process.I sketched an alternative curve that is more likely." +
        "\n2.There are mathematics that describe this phenomenon accurately and that" +
        " are in widespread use in chemical and environmental engineering" +
        "(so-called “C” curves and “F” curves).";
    }

    /// <summary>
    /// There are two numbered causes. The fluoride example and the closing note follow cause 2 on
    /// the same line, because they have no \n.
    /// </summary>
    public string get_J_info() {
      return "Potential Causes:" +
        "\n1.This does not seem likely." +
        "\n2.This could correspond to the signal for something that is not properly controlled in the treatment plant." +
        "For example, the plant is not properly controlling the concentration of something they are adding to the water" +
        "(e.g., fluoride)." +
        "Then the plant operators make a sudden adjustment to bring the parameter back under control." +
        "I put an alternative shape that is more likely under that scenario.";
    }

    /// <summary>
    /// The shape letter it names is only text inside the string; nothing here calls or checks the
    /// method for that shape.
    /// </summary>
    public string get_K_info() {
      return "Potential Causes:" +
        "\n1.Related to the previous slide(I – right side positive hump)." +
        "The right - hand part of the curve looks more like I would expect" +
        " for this scenario than the one originally sketched for scenario I.";
    }

    /// <summary>
    /// The text is a single cause made of two sentences on one line.
    /// </summary>
    public string get_L_info() {
      return "Potential Causes:" +
        "\n1.Related to the previous slide(J – right side positive hump)." +
        "This shape seems very unlikely.";
    }

    /// <summary>
    /// There are three short causes, each on its own line, with no explanatory text after them.
    /// </summary>
    public string get_M_info() {
      return "Potential Causes:" +
        "\n1.Sinusoidal variation in chemical feed at the treatment plant." +
        "\n2.Temperature change." +
        "\n3.Pressure variation as usage changes during the day";
    }

    /// <summary>
    /// Cause 1 runs across three literals before the \n that introduces cause 2.
    /// </summary>
    public string get_N_info() {
      return "Potential Causes:" +
        "\n1.Sudden change in chemical feed.  For example, fluoride feed suddenly starts." +
        "This is used as a tracer study technique.The square curve originally drawn will be distorted into the new shapes" +
        " I added based on travel time and mixing as the water progresses through the pipe network." +
        "\n2.Sudden change in the water source very near the measurement location.";
    }

    /// <summary>
    /// The text holds one cause that refers back to shape N.
    /// </summary>
    public string get_O_info() {
      return "Potential Causes:" +
        "\n1.Related to previous scenario(N – tier up). Usually this is referred to as a “step” not a tier.";
    }
    /// <summary>
    /// Unlike A to O, this returns no text at all, not even the Potential Causes heading;
    /// get_Q_info below does the same.
    /// </summary>
    public string get_P_info() {
      return "";
    }

    public string get_Q_info() {
      return "";
    }


  }
}
