/*
 * Runs a root action synchronously on demand instead of every frame: Awake allocates a runner with
 * no owner and leaves the component disabled, Update does nothing, and Eval drives the runner to
 * its end.
 */
using EntitySystem;

namespace ActionSystem
{
    public class ActionEvalManager : ActionManager
    {
        protected override void Awake()
        {
            m_CurrentActionRunner = ActionRunner.Alloc();
            enabled = false;
        }
        public override ActionRunner SetRootAction(string name)
        {
            base.SetRootAction(name);
            return m_CurrentActionRunner;
        }
        protected override void Update()
        {
        }

        public bool Eval(IEntity input)
        {
            return m_CurrentActionRunner.Eval(input);
        }
    }
}
