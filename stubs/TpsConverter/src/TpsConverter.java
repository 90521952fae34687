// Stand-in for the outside TPS-to-CSV Java tool the main app runs (java -jar <jar> -s <table.TPS>
// -t <file.csv> ...): the tool and the TopSpeed file format can't be had here, so this plain
// stand-in takes a table saved as tab-separated text under the .TPS name (first line the field
// names, prefixed as the tool writes them, e.g. Veh:comment) and writes the CSV the main app reads:
// a header line, then one line per record, every value quoted. Other options are accepted and
// ignored. The main app builds both paths with backslashes; on a system whose separator is '/'
// they are read with it.
import java.io.IOException;
import java.nio.charset.StandardCharsets;
import java.nio.file.Files;
import java.nio.file.Paths;
import java.util.ArrayList;
import java.util.List;

public class TpsConverter {
    public static void main(String[] args) throws IOException {
        String source = null;
        String target = null;
        for (int i = 0; i + 1 < args.length; i++) {
            if (args[i].equals("-s")) source = args[i + 1];
            if (args[i].equals("-t")) target = args[i + 1];
        }
        if (source == null || target == null) {
            System.err.println("usage: -s <table.TPS> -t <file.csv>");
            System.exit(2);
        }
        if (java.io.File.separatorChar == '/') {
            source = source.replace('\\', '/');
            target = target.replace('\\', '/');
        }
        List<String> csv = new ArrayList<>();
        for (String line : Files.readAllLines(Paths.get(source), StandardCharsets.ISO_8859_1)) {
            if (line.isEmpty()) continue;
            StringBuilder out = new StringBuilder();
            for (String value : line.split("\t", -1)) {
                if (out.length() > 0) out.append(',');
                out.append('"').append(value.replace("\"", "\"\"")).append('"');
            }
            csv.add(out.toString());
        }
        Files.write(Paths.get(target), csv, StandardCharsets.ISO_8859_1);
    }
}
