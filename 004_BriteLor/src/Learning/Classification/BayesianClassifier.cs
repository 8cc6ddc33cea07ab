/*
 * A naive Bayes classifier over integer attribute vectors. For each class key it multiplies a
 * prior by one likelihood per attribute, each raised to that attribute's weight divided by the
 * largest weight. It then normalizes the scores to sum to 1. Every count is recomputed from the
 * training set on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriteLor.Learning.Classification
{
    public class BayesianClassifier<T> : Classifier<T>
    {
        private ClassificationSet<T> _trainingData;
        private int _laplaceSmoothingValue;
        private double[] _attributeWeights;
        private bool _estimatePrior;

        public BayesianClassifier(ClassificationSet<T> trainingData, int laplaceSmoothingValue = 1, bool estimatePriorFromTrainingData = true)
        {
            _trainingData = trainingData;
            _laplaceSmoothingValue = laplaceSmoothingValue;
            // Default weights are all 1.0, one per attribute of the first training point, so an
            // empty training set throws here.
            _attributeWeights = trainingData[0].Attributes.Select(f => 1.0).ToArray();
            _estimatePrior = estimatePriorFromTrainingData;
        }


        public BayesianClassifier(ClassificationSet<T> trainingData, double[] weights, int laplaceSmoothingValue = 1, bool estimatePriorFromTrainingData = true)
        {
            _trainingData = trainingData;
            _laplaceSmoothingValue = laplaceSmoothingValue;
            _attributeWeights = weights;
            _estimatePrior = estimatePriorFromTrainingData;
        }

        public Dictionary<T, double> Probabilities(T unknown)
        {


            return Probabilities(ClassificationUtils.Hashify(unknown));

        }


        public Dictionary<T, double> Probabilities(int[] attributes)
        {
            var w = _attributeWeights;
            var numberOfClasses = _trainingData.GroupBy(k => k.Class).Count();
            var numberOfAttributes = attributes.Count();
            var theProb = new Dictionary<T, double>();
            foreach (var key in _trainingData.ClassificationKeys)
            {

                // Example: 3 of 10 points in the class gives a prior of 0.3; without estimation, 4
                // classes give 0.25 each.
                var prior = _estimatePrior ? ((double)_trainingData.Count(k => k.Class.Equals(key))) / ((double)_trainingData.Count()) : (1.0 / numberOfClasses);
                var pc = prior;
                {
                    for (int i = 0; i < numberOfAttributes; i++)
                    {
                        if (_laplaceSmoothingValue > 0)
                        {
                            int sm = _laplaceSmoothingValue;
                            // m counts the distinct values of attribute i across all training
                            // points, not just this class's points.
                            int m = _trainingData.GroupBy(f => f.Attributes[i]).Count();
                            // Laplace estimate: with 4 points in the class, 1 matching, sm 1 and m
                            // 3, tf is (1+1)/(4+3) = 2/7.
                            var tf = ((double)(_trainingData.Count(f => f.Class.Equals(key) && f.Attributes[i].Equals(attributes[i])) + sm)) / (((double)(_trainingData.Count(f => f.Class.Equals(key))) + (sm * (double)m)));
                            // Dividing by the largest weight puts the heaviest attribute at
                            // exponent 1; a weight of 0.5 against a maximum of 1 takes the square
                            // root of tf.
                            pc *= Math.Pow(tf, w[i] / w.Max());
                        }
                        else
                        {
                            // Without smoothing, an attribute value never seen in this class gives
                            // tf 0 and zeroes that class's score.
                            var tf = ((double)_trainingData.Count(f => f.Class.Equals(key) && f.Attributes[i].Equals(attributes[i]))) / ((double)_trainingData.Count(f => f.Class.Equals(key)));
                            pc *= Math.Pow(tf, w[i] / w.Max());
                        }
                    }
                }

                theProb.Add(key, pc);
            }



            // If every class scored 0, the sum is 0 and each normalized value becomes NaN.
            return ClassificationUtils.Normalize(theProb);
        }

        public override T Classify(int[] attributes)
        {
            // On a tie, Aggregate keeps r, so the key enumerated later wins.
            return Probabilities(attributes).Aggregate((l, r) => l.Value > r.Value ? l : r).Key;
        }
    }
}
