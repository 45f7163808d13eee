using System;

using OblaTo.ExceptionHandling;


namespace OblaTo.PlayEditor.Football.Logic
{
	public class FootballFormationException : OblaToException
	{
		public FootballFormationException()
		{
		}


        public FootballFormationException(string message)
            : base(message)
        {
        }


        public FootballFormationException(string message, int initErrorNumber)
            : base(message, initErrorNumber)
        {
        }


        public FootballFormationException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
        {
        }


        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
