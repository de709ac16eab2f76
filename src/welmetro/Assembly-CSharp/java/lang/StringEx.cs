namespace java.lang {
	public static class StringEx {

		public static int Length(string s) {
			return s.Length;
		}

		// Java's substring: from begin up to, not including, end
		public static string SubstringJ(string s, int begin, int end) {
			return s.Substring(begin, end - begin);
		}
	}
}
