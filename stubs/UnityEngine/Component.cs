// Engine stand-in (plain stand-in for Unity): Component (attached to a GameObject) and Behaviour (enabled: OnEnable/OnDisable).
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject gameObjectField;

        public GameObject gameObject { get { return gameObjectField; } }

        public Transform transform { get { return gameObjectField.transform; } }

        internal override string NameGet() { return gameObjectField != null ? gameObjectField.name : base.NameGet(); }

        internal override void NameSet(string value)
        {
            if (gameObjectField != null) gameObjectField.name = value; else base.NameSet(value);
        }

        public string tag
        {
            get { return gameObjectField.tag; }
            set { gameObjectField.tag = value; }
        }

        public T GetComponent<T>() { return gameObjectField.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObjectField.GetComponents<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObjectField.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObjectField.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return gameObjectField.GetComponentInParent<T>(); }

        public void SendMessage(string methodName) { gameObjectField.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { gameObjectField.SendMessage(methodName, value); }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the game object instead.");
                return;
            }
            EngineHost.DestroyComponent(this);
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;
        /// <summary>Whether OnEnable has been sent and OnDisable not yet.</summary>
        internal bool liveEnabled;

        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                EngineHost.RefreshBehaviour(this);
            }
        }
    }
}
