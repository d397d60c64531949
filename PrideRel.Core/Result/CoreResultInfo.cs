/*
 * Collects the outcome of an action: a success flag, primary and secondary message lists, and
 * quality effects that depend on capacity. The fluent methods return the same instance so calls
 * can be chained, and other results can be merged in at the end or at the front. Messages are read
 * back as objects, as strings, as one space-joined string, or as a combat sentence.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.Result {
		public class CoreResultInfo {
				private List<ICoreMessage> _messages;
				private List<ICoreMessage> _secondaryMessages;
				private List<IQEffect> _capacityDependentQEffects;

		public List<IQEffect> CapacityDependentQEffects {
		  get { return _capacityDependentQEffects; }
		  set { _capacityDependentQEffects = value; }
		}
		private bool _success;

				/// <summary>
				/// A new result starts as not successful unless true is passed.
				/// </summary>
				public CoreResultInfo() : this(false) { }

				public CoreResultInfo(bool success) {
						Success = success;
						_messages = new List<ICoreMessage>();
						_secondaryMessages = new List<ICoreMessage>();
						CapacityDependentQEffects = new List<IQEffect>();
				}

				public bool Success {
		  get { return _success; }
		  set { _success = value; }
		}

				public IEnumerable<ICoreMessage> GetMessages() {
			// Returns a read-only view, so callers can only add messages through AddMessage and
			// PrependMessage.
			return _messages.AsReadOnly().AsEnumerable<ICoreMessage>();
				}

				public IEnumerable<string> GetMessagesAsStrings() {
						return _messages.Select(m => m.ToString());
				}

				public string GetMessagesAsString() {
						return string.Join(" ", GetMessagesAsStrings().ToArray());
				}


				public CoreResultInfo AddMessage(ICoreMessage message) {
			// Null messages are skipped here, while the Prepend methods insert whatever they are
			// given.
			if (message != null) _messages.Add(message);
						return this;
				}

				public CoreResultInfo PrependMessage(ICoreMessage message) {
						_messages.Insert(0, message);
						return this;
				}

				public IEnumerable<ICoreMessage> GetSecondaryMessages() {
						return _secondaryMessages.AsReadOnly().AsEnumerable<ICoreMessage>();
				}

				public IEnumerable<string> GetSecondaryMessagesAsStrings() {
						return _secondaryMessages.Select(m => m.ToString());
				}

				public string GetSecondaryMessagesAsString() {
						return string.Join(" ", GetSecondaryMessagesAsStrings().ToArray());
				}

				public CoreResultInfo AddSecondaryMessage(ICoreMessage message) {
			if(message!=null) _secondaryMessages.Add(message);
						return this;
				}

				public CoreResultInfo PrependSecondaryMessage(ICoreMessage message) {
						_secondaryMessages.Insert(0, message);
						return this;
				}

				/// <summary>
				/// Add the values from a second ResultInfo to this.
				/// </summary>
				public CoreResultInfo Append(CoreResultInfo resultInfo) {
						foreach (var m in resultInfo.GetMessages()) {
								AddMessage(m);
						}
						foreach (var m in resultInfo.GetSecondaryMessages()) {
								AddSecondaryMessage(m);
						}
						// Capacity-dependent effects are merged only by Append;
						// PrependMessagesFrom leaves them out.
						CapacityDependentQEffects.AddRange(resultInfo.CapacityDependentQEffects);
						return this;
				}

				public CoreResultInfo PrependMessagesFrom(CoreResultInfo resultInfo) {
						// Each message is inserted at the front in turn, so the source order
						// reverses: source [a, b] prepended onto [x] gives [b, a, x].
						foreach (var m in resultInfo.GetMessages()) {
								PrependMessage(m);
						}
						foreach (var m in resultInfo.GetSecondaryMessages()) {
								PrependSecondaryMessage(m);
						}
						return this;
				}

				public string GetCombatMessages() {
						var sb = new StringBuilder();
						if (_messages.Count == 0) return sb.ToString();
						// With fragments A, B, C the last and second-to-last positions are 2 and
						// 1, giving "A, B and C."; a single fragment has second-to-last -1 and
						// yields "A.".
						var last_fragment_position = _messages.Count - 1;
						var second_to_last_fragment_position = last_fragment_position - 1;
						for (var i = 0; i < _messages.Count; i++) {
								var message = _messages[i];
								sb.Append(message.CombatMessage);
								if (i == second_to_last_fragment_position) {
										sb.Append(" and ");
								} else if (i == last_fragment_position) {
										sb.Append(".");
								} else {
										sb.Append(", ");
								}
						}
						return sb.ToString();
				}
		}
}
