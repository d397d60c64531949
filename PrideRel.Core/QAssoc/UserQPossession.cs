/*
 * Declares no members, so all of its behaviour comes from BaseQPossession.
 */
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.ResultModel;

namespace PrideRel.Core.QAssoc
{
	public class UserQPossession : BaseQPossession
	{
		
	}
}
