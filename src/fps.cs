/*
 * Writes a frame rate to a UI Text every frame. The rate is recomputed as frames divided by
 * elapsed time whenever the accumulated time reaches m_refreshTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class fps : MonoBehaviour {

    public float m_refreshTime = 0.5f;
    public Text tx;

    void Update()
    {
        if (m_timeCounter < m_refreshTime)
        {
			m_timeCounter += Time.deltaTime;
            m_frameCounter++;
        }
        else
        {
            // For example, 30 frames over 0.5 seconds gives 60.
            m_lastFramerate = m_frameCounter / m_timeCounter;
            m_frameCounter = 0;
			m_timeCounter = 0.0f;
        }

        tx.text = m_lastFramerate.ToString();
    }

	private int m_frameCounter = 0;
	private float m_timeCounter = 0.0f;
	private float m_lastFramerate = 0.0f;

}
