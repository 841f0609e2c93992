using System;

namespace NetSpot.Survey {
    /// <summary>
    /// Carries the sample project that was asked for.
    /// </summary>
    public class SampleProjectEventArgs : EventArgs {
        private readonly SampleProject m_SampleProject;

        public SampleProject SampleProject {
            get { return m_SampleProject; }
        }

        public SampleProjectEventArgs(SampleProject sampleProject) {
            m_SampleProject = sampleProject;
        }
    }
}
