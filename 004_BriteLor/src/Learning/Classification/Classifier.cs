/*
 * Base classifier: Classify(T) hashes an example's properties, then classifies the vector.
 */
namespace BriteLor.Learning.Classification
{
    public abstract class Classifier<T>
    {
        public abstract T Classify(int[] attributes);

        public T Classify(T unknown)
        {
            return Classify(ClassificationUtils.Hashify(unknown));
        }
    }
}
