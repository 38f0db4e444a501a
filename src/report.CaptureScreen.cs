public partial class report : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Serializable enumerable that gives each enumeration a new enumerator bound to the same
    /// owner, so every pass performs its own capture.
    /// </summary>
    [System.Serializable]
    internal sealed class CaptureScreenGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForEndOfFrame>
    {
        internal report owner;

        public CaptureScreenGenerator(report self_)
        {
            this.owner = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForEndOfFrame> GetEnumerator()
        {
            return new report.CaptureScreenGenerator.Enumerator(this.owner);
        }

        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForEndOfFrame>, System.Collections.IEnumerator
        {
            internal UnityEngine.Texture2D texture;
            internal byte[] pngBytes;
            internal report owner;

            public Enumerator(report self_)
            {
                this.owner = self_;
            }

            /// <summary>
            /// The first call takes the default branch and waits for the end of the frame, the
            /// second call (state 2) reads and saves the frame, and later calls hit state 1 and
            /// return false.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                    {
                        return false;
                    }

                    case 2:
                    {
                        // Pixels are read only after rendering has finished, so the whole frame is
                        // captured.
                        this.texture.ReadPixels(new UnityEngine.Rect((float) 0, (float) 0, (float) UnityEngine.Screen.width, (float) UnityEngine.Screen.height), 0, 0);
                        this.texture.Apply();
                        this.pngBytes = this.texture.EncodeToPNG();
                        this.owner.SaveTextureToFile(this.texture, "alcove.png");
                        // Setting state 1 makes any further MoveNext call end the sequence.
                        YieldDefault(1);
                        return false;
                    }

                    default:
                    {
                        // The size is fixed here, while the read rectangle uses the screen size at
                        // the next step.
                        this.texture = new UnityEngine.Texture2D(UnityEngine.Screen.width, UnityEngine.Screen.height, UnityEngine.TextureFormat.RGB24, false);
                        return Yield(2, new UnityEngine.WaitForEndOfFrame());
                    }
                }
            }
        }
    }
}
