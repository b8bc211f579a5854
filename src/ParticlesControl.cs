/*
 * Scales every particle system under this object, inactive ones included, by one factor relative
 * to values captured in Awake. Repeated SetScale calls therefore don't compound, and Restore
 * returns to the captured state.
 */
using UnityEngine;

public class ParticlesControl : MonoBehaviour
{
    public ParticleSystem[] particles;
    private float[] oldStartSize;
    private float[] oldStartSpeed;
    private float[] oldStartRotation;
    private float[] oldgravityModifier;
    private Vector3[] oldlocalScale;

    void Awake()
    {
        // Captured once; systems added as children afterwards are not in the array.
        particles = GetComponentsInChildren<ParticleSystem>(true);
        if (particles.Length > 0)
        {
            Init();
        }
    }

    private void Init()
    {
        oldStartSize = new float[particles.Length];
        oldStartSpeed = new float[particles.Length];
        oldStartRotation = new float[particles.Length];
        oldgravityModifier = new float[particles.Length];
        oldlocalScale = new Vector3[particles.Length];
        for (int i = 0; i < particles.Length; i++)
        {
            ParticleSystem particle = particles[i];
            oldStartSize[i] = particle.startSize;
            oldStartSpeed[i] = particle.startSpeed;
            oldStartRotation[i] = particle.startRotation;
            oldgravityModifier[i] = particle.gravityModifier;
            oldlocalScale[i] = particle.transform.localScale;
        }
    }

    public void SetScale(float scale)
    {
        // Also covers the case where Awake found no systems and the arrays of originals were never
        // made.
        if(particles == null || particles.Length == 0 )
        {
            return;
        }
        for (int i = 0; i < particles.Length; i++)
        {
            // Systems in Hierarchy scaling mode are left unchanged.
            if (particles[i].scalingMode == ParticleSystemScalingMode.Hierarchy)
            {
                continue;
            }
            // Each value comes from the captured original: SetScale(2) twice still gives twice the
            // original start size, not four times.
            particles[i].startSize = scale * oldStartSize[i];
            particles[i].startSpeed = scale * oldStartSpeed[i];
            particles[i].startRotation = scale * oldStartRotation[i];
            particles[i].gravityModifier = scale * oldgravityModifier[i];
            particles[i].transform.localScale = scale * oldlocalScale[i];
        }
    }

    public void Restore()
    {
        SetScale(1);
    }
}
