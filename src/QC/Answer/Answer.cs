/*
 * Declares an answer checked against the right answer to give Right or Wrong, and a four-value
 * answer-number enum.
 */
using UnityEngine;

namespace QC.Answer {
	public interface Answer {
		AnswerResult result (Answer rightAnswer);
	}

	public enum AnswerNumberType {
		One,
		Two,
		Three,
		Four
	}

	public enum AnswerResult {
		Right,
		Wrong
	}
}
