using System;
using System.IO;
using System.Text;

namespace FENSALIX.Framework.Xml {
	/// <summary>
	/// Drops characters for which XmlUtility.IsLegalXmlChar is false on every read path, so
	/// XmlReader sitting on top never sees them. Lengths and positions therefore refer to the
	/// filtered text.
	/// </summary>
	public class XmlSanitizingStreamReader : StreamReader {
		public XmlSanitizingStreamReader(Stream streamToSanitize) : base(streamToSanitize) { }

		public override int Read() {
			int characterRead;
			do {
				characterRead = base.Read();
			} while ((characterRead != EOF) && !XmlUtility.IsLegalXmlChar(characterRead));
			return characterRead;
		}

		public override int Peek() {
			int characterPeeked;

			do {
				characterPeeked = base.Peek();

				// If not a legal xml character, call Read() which swallows the next character. This allows the
				// next peek to not see the illegal character.
				if (XmlUtility.IsLegalXmlChar(characterPeeked)) {
					// When EOF is reached, this only stops the loop if IsLegalXmlChar(-1) is
					// false; otherwise the loop ends at the while test.
					break;
				}

				// Peek cannot skip a character on its own, so each illegal character is consumed
				// here, and the next base.Peek looks past it.
				var characterRead = base.Read();
				characterPeeked = characterRead;
			} while (characterPeeked != EOF);

			return characterPeeked;
		}

		public override int Read(char[] buffer, int index, int count) {
			if (buffer is null) {
				throw new ArgumentNullException("buffer");
			}
			if (index < 0) {
				throw new ArgumentOutOfRangeException("index");
			}
			if (count < 0) {
				throw new ArgumentOutOfRangeException("count");
			}
			// Same argument checks as TextReader.Read, so an out-of-range request throws before
			// any character is consumed.
			if ((buffer.Length - index) < count) {
				throw new ArgumentException();
			}

			int characterCount = 0;

			do {
				// Goes through the filtering Read one character at a time, so illegal characters
				// never reach the buffer.
				int characterRead = Read();

				// Break out of loop, as the end of the stream is reached.
				if (characterRead == EOF) {
					return characterCount;
				}

				// count is 0 still reads and stores one character, because the loop test comes
				// after the body.
				buffer[index + characterCount++] = (char)characterRead;
			} while (characterCount < count);

			return characterCount;
		}

		public override int ReadBlock(char[] buffer, int index, int count) {
			int totalCharactersRead = 0;

			// count is the total number of character to try to read in between the source and "buffer".
			// charactersRead is the number of characters that were read successfully by the last Read call.
			// totalCharactersRead is the number of successfully read characters.
			int charactersRead;
			do {
				// Returns once a Read call gives 0, which this Read only does at end of stream (or
				// when asked for 0), so a short result means the stream ended.
				totalCharactersRead += charactersRead = Read(buffer, index + totalCharactersRead, count - totalCharactersRead);
			} while ((charactersRead > 0) && (totalCharactersRead < count));

			return totalCharactersRead;
		}

		public override string ReadLine() {
			var lineBuilder = new StringBuilder();

			while (true) {
				int characterRead = Read();
				switch (characterRead) {
					case EOF:
						if (lineBuilder.Length > 0) {
							return lineBuilder.ToString();
						} else {
							// null marks end of stream, as in TextReader.ReadLine; an empty line
							// is returned as an empty string.
							return null!;
						}

					case LINE_FEED:
					case CARRIAGE_RETURN:
						// CR LF is treated as one line break; a lone CR or a lone LF also ends the
						// line.
						if (characterRead == CARRIAGE_RETURN && Peek() == LINE_FEED) {
							Read();
						}
						return lineBuilder.ToString();

					default:
						lineBuilder.Append((char)characterRead);
						break;
				}
			}
		}

		public override string ReadToEnd() {
			int charactersRead;
			var buffer = new char[4096];
			var textBuilder = new StringBuilder(4096);

			// Only a 0 result means end of stream, since Read fills the whole buffer unless EOF is
			// reached.
			while ((charactersRead = Read(buffer, 0, buffer.Length)) != 0) {
				textBuilder.Append(buffer, 0, charactersRead);
			}

			return textBuilder.ToString();
		}

		const int EOF = -1;
		const int LINE_FEED = 10;
		const int CARRIAGE_RETURN = 13;
	}
}
