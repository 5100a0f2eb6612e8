/*
 * Contract for a single-input predictor that trains on paired X and Y arrays and returns a point
 * prediction with lower and upper bounds for given alpha levels.
 */
namespace DetectorThinClient {
    public interface SM_Pair_Predictor {
        SM_Definitions.SM_OperationResult train(double[] X, double[] Y);
        SM_Definitions.SM_OperationResult predict(double X, double alpha_L, double alpha_U, out double Y, out double CI_L, out double CI_U);
        double[] getErrorDistribution();
        (double[] X, double[] Y) getRawData();
        bool set_Logger(SM_Logger logger);
        bool forget_training_data_not_needed_for_prediction();
        double get_Training_Data_Correlation();
    }
}
