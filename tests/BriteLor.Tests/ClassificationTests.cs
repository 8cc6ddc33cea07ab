/*
 * Trains a Bayesian classifier on four points, two labelled A at (1,1) and two labelled B at
 * (2,2). For each case it checks the chosen label and that the class probabilities sum to one.
 */
using BriteLor.Learning.Classification;

namespace BriteLor.Tests;

public class ClassificationTests
{
    private static ClassificationSet<string> Training()
    {
        var set = new ClassificationSet<string>();
        set.AddRange(
            new ClassificationPoint<string>("A", [1, 1]),
            new ClassificationPoint<string>("A", [1, 1]),
            new ClassificationPoint<string>("B", [2, 2]),
            new ClassificationPoint<string>("B", [2, 2]));
        return set;
    }

    /// <summary>
    /// The last two cases use (1,2), which agrees with A on the first attribute and with B on the
    /// second, so the weight given to each attribute decides the label.
    /// </summary>
    [Theory]
    [InlineData(null, new[] { 1, 1 }, "A")]
    [InlineData(null, new[] { 2, 2 }, "B")]
    [InlineData(new[] { 1.0, 0.0 }, new[] { 1, 2 }, "A")]
    [InlineData(new[] { 0.0, 1.0 }, new[] { 1, 2 }, "B")]
    public void Classifies_with_and_without_weights(double[] weights, int[] attributes, string expected)
    {
        var classifier = weights == null
            ? new BayesianClassifier<string>(Training())
            : new BayesianClassifier<string>(Training(), weights);

        Assert.Equal(expected, classifier.Classify(attributes));
        // The sum is compared to ten decimal places.
        Assert.Equal(1.0, classifier.Probabilities(attributes).Values.Sum(), 10);
    }
}
