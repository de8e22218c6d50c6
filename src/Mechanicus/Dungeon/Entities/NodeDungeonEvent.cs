/*
 * Attaches a dungeon event to a node: the generic data class stores the event, glyphs, room
 * position, progress flags and references to an objective and a dialog, and the abstract component
 * exposes that data through INodeDungeonEvent. The objective and dialog are not serialized
 * directly; their GUIDs are written just before serialization and resolved afterwards, by
 * searching saved missions for the objective and the event for the dialog. On the component,
 * Prepare caches the Node before the subclass Prepare runs, so subclasses can rely on it.
 */
using System.Collections.Generic;
using System.Linq;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Missions;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [System.Serializable]
    public class NodeDungeonEventData<T> where T : Component, INodeDungeonEvent
    {
	    public DungeonEvent dungeonEvent;
	    public List<Glyph> glyphs;

	    [System.NonSerialized]
	    public Objective objective;
	    
	    [SerializeField, ShowInInspector]
	    private System.Guid objectiveGuid;
	    
	    [System.NonSerialized]
	    public DungeonEventDialog dungeonEventDialog;
	    
	    [SerializeField, ShowInInspector]
	    private System.Guid dungeonEventDialogGuid;

	    public Vector2 position;

	    public bool isStarted;
	    public bool isEnded;
	    
	    [System.Runtime.Serialization.OnSerializing]
	    internal void OnSerializingMethod(System.Runtime.Serialization.StreamingContext context)
	    {
		    // Captures the live references as GUIDs because the referenced objects themselves are
		    // not serialized with this data.
		    objectiveGuid = SaveUtils.GetGuid(objective);
		    
		    dungeonEventDialogGuid = SaveUtils.GetGuid(dungeonEventDialog);
	    }

	    [System.Runtime.Serialization.OnDeserialized]
	    internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
	    {
		    // The first mission that returns a non-null objective wins; if none does, objective
		    // ends null, and it is left untouched when there are no missions.
		    foreach (var mission in SaveDataBaseObject.Gets<Mission>())
		    {
			    objective = mission.GetObjective(objectiveGuid);

			    if (objective != null)
			    {
				    break;
			    }
		    }

		    // The dialog is resolved from the event itself, so dungeonEvent must already be
		    // restored at this point.
		    dungeonEventDialog = dungeonEvent.GetDialog(dungeonEventDialogGuid);
	    }

	    public void Setup(DungeonEvent dungeonEvent, IEnumerable<Glyph> glyphs, Vector2 position, Objective objective)
	    {
		    this.dungeonEvent = dungeonEvent;

		    if (glyphs == null)
		    {
			    this.glyphs = new List<Glyph>();
		    }
		    else
		    {
			    // ToList copies the sequence, so later changes to the caller's collection do not
			    // reach this data; a null sequence becomes an empty list instead.
			    this.glyphs = glyphs.ToList();
		    }

		    this.position = position;
		    this.objective = objective;
		    // Every setup starts the event back at its start dialog, overwriting any dialog in
		    // progress.
		    dungeonEventDialog = dungeonEvent.startDialog;
	    }

	    public virtual void Initialize(T nodeEvent)
	    {
	    }
    }

    public abstract class NodeDungeonEvent<DATA, NODE_EVENT> : MonoBehaviour, IPreparable, IInitializable,
	    INodeDungeonEvent where DATA : NodeDungeonEventData<NODE_EVENT>, new() where NODE_EVENT : Component, INodeDungeonEvent
    {
	    [HideInInspector] public Node Node { get; private set; }

	    [OdinSerialize, BoxGroup("Data"), HideLabel, DisableInEditorMode, DisableInPlayMode]
	    public DATA data = new DATA();

	    protected abstract void Prepare();
	    
	    protected abstract void Initialize();
	    
	    protected abstract Task GetTaskShow(float scale);

	    protected abstract Task GetTaskHide();

	    void IPreparable.Prepare()
	    {
		    Node = GetComponent<Node>();
		    
		    Prepare();
	    }

	    void IInitializable.Initialize()
	    {
		    Initialize();
	    }

	    object INodeDungeonEvent.Data
	    {
		    get => data;
		    // The cast yields null when the assigned object is not a DATA, so a wrong type clears
		    // the data rather than throwing.
		    set => data = value as DATA;
	    }

	    GameObject INodeDungeonEvent.GetGameObject()
	    {
		    return gameObject;
	    }

	    Node INodeDungeonEvent.GetNode()
	    {
		    return Node;
	    }

	    void INodeDungeonEvent.Setup(DungeonEvent dungeonEvent, IEnumerable<Glyph> glyphs, Vector2 roomPosition, Objective objective)
	    {
		    data.Setup(dungeonEvent, glyphs, roomPosition, objective);
	    }

	    Objective INodeDungeonEvent.GetObjective()
	    {
		    return data.objective;
	    }

	    DungeonEventDialog INodeDungeonEvent.EventDialog
	    {
		    get => data.dungeonEventDialog;
		    set => data.dungeonEventDialog = value;
	    }

	    bool INodeDungeonEvent.IsStarted
	    {
		    get => data.isStarted;
		    set => data.isStarted = value;
	    }

	    bool INodeDungeonEvent.IsEnded
	    {
		    get => data.isEnded;
		    set => data.isEnded = value;
	    }

	    Vector2 INodeDungeonEvent.GetRoom()
	    {
		    return data.position;
	    }

	    DungeonEvent INodeDungeonEvent.GetDungeonEvent()
	    {
		    return data.dungeonEvent;
	    }
	    
	    IEnumerable<Glyph> INodeDungeonEvent.GetGlyphs()
	    {
		    return data.glyphs;
	    }

	    Task INodeDungeonEvent.GetTaskShow(float scale)
	    {
		    return GetTaskShow(scale);
	    }

	    Task INodeDungeonEvent.GetTaskHide()
	    {
		    return GetTaskHide();
	    }
    }
}
