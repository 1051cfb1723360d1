/*
 * Declares an empty Unity component with no fields or behaviour.
 */
using UnityEngine;
using Spine;

namespace SpineResCheck
{
    public class JobInfo : MonoBehaviour
    {
    }
}
