/*
 * Checks that a dictionary of Light2DEvent handlers keyed by listener phase passes the light and
 * object it is invoked with to the handler for that phase only.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace PrideRel.Tests
{
	public class LightEventTests
	{
		[Fact]
		public void Handler_ForAPhase_ReceivesTheLightAndObjectItWasRaisedWith()
		{
			Light2D receivedLight = null;
			GameObject receivedObject = null;
			var handlers = new Dictionary<LightEventListenerType, Light2DEvent>
			{
				{ LightEventListenerType.OnEnter, (light, objectInLight) => { receivedLight = light; receivedObject = objectInLight; } },
				{ LightEventListenerType.OnExit, (light, objectInLight) => Assert.Fail("wrong phase") },
			};
			var lamp = new Light2D();
			var moth = new GameObject();

			handlers[LightEventListenerType.OnEnter](lamp, moth);

			Assert.Same(lamp, receivedLight);
			Assert.Same(moth, receivedObject);
		}
	}
}
