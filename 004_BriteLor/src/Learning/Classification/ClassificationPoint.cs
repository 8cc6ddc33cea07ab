/*
 * Pairs a class label with an integer attribute vector. The vector is either given directly or
 * built by hashing the readable properties of an object, or of the label itself.
 */
namespace BriteLor.Learning.Classification
{
    public class ClassificationPoint<T>
    {
        private T _class;
        private int[] _attributes;

        public T Class
        {
            get { return _class; }
            set { _class = value; }
        }
        public int[] Attributes
        {
            get { return _attributes; }
            set { _attributes = value; }
        }


        public ClassificationPoint(T theClass, int[] attributes)
        {
            _class = theClass;
            _attributes = attributes;
        }

        public ClassificationPoint(T theClass, object obj)
        {
            _class = theClass;
            _attributes = ClassificationUtils.Hashify(obj);
        }

        /// <summary>
        /// The label is both the class and the source of attributes, which is how Classifier hashes
        /// unknown examples.
        /// </summary>
        public ClassificationPoint(T theClass)
        {
            _class = theClass;
            _attributes = ClassificationUtils.Hashify(theClass);
        }
    }
}
